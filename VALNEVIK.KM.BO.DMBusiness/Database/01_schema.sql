-- Document Manager database on PostgreSQL: the Central tables the add-on reads and the DM tables.
-- Tables and columns are unquoted (lower case) so the raw SQL in the code runs as written.

-- T-SQL string concatenation: 'a' + 'b'.
create function dm_text_plus(text, text) returns text language sql immutable as 'select $1 || $2';
create operator + (leftarg = text, rightarg = text, function = dm_text_plus);

------------------------------------------------------------------------------------------------
-- Central
------------------------------------------------------------------------------------------------
create table configuration (
    keyname     varchar(50) primary key,
    keyvalue    text,
    keycomment  text
);

create table contact (
    contactid       serial primary key,
    contacttype     int not null default 1,          -- 1 individual, 2 organisation
    title           varchar(50),
    fname           varchar(100),
    lname           varchar(100),
    fullname        varchar(255),
    salutation      varchar(255),
    addressee       varchar(255),
    pref            varchar(100),
    mailingname     varchar(255),
    email           varchar(255),
    abn             varchar(50),
    tfn             varchar(50),
    teamsecurity    boolean not null default false   -- only team members may see its documents
);

create table employee (
    employeeid      serial primary key,
    contactid       int not null references contact,
    employeecode    varchar(20),
    login           varchar(100),
    isactive        boolean not null default true
);

create table department ( departmentid serial primary key, name varchar(100) not null );
create table office     ( officeid serial primary key, name varchar(100) not null );
create table company    ( companyid serial primary key, name varchar(100) not null );

create table client (
    clientid        serial primary key,
    contactid       int not null references contact,
    clientcode      varchar(20),
    partnerid       int references employee(employeeid),
    managerid       int references employee(employeeid),
    departmentid    int references department,
    officeid        int references office,
    companyid       int references company,
    closed          timestamp(3)
);

create table supplier (
    supplierid      serial primary key,
    contactid       int not null references contact,
    suppliercode    varchar(20)
);

-- Every contact that carries a code: clients and suppliers.
create view clientall as
    select clientid, contactid, clientcode, 'Client'::varchar(20) as clienttype from client
    union all
    select supplierid, contactid, suppliercode, 'Supplier'::varchar(20) from supplier;

create table assignmenttype (
    assignmenttypeid serial primary key,
    name            varchar(100) not null
);

create table assignment (
    assignmentid    serial primary key,
    clientid        int not null references client,
    assignmenttypeid int references assignmenttype,
    code            varchar(20),
    name            varchar(255),
    nameright       varchar(255),
    isclosed        boolean not null default false
);

create table addresstype (
    addresstypeid   serial primary key,
    description     varchar(50) not null,
    isprimary       boolean not null default false,
    sort            int not null default 0
);

create table address (
    addressid       serial primary key,
    contactid       int not null references contact,
    addresstypeid   int references addresstype,
    isprimary       boolean not null default false,
    mailingname     varchar(255),
    line1           varchar(255),
    line2           varchar(255),
    line3           varchar(255),
    town            varchar(100),
    county          varchar(100),
    postcode        varchar(20),
    country         varchar(100)
);

create table phonenumtype (
    phonenumtypeid  int primary key,                 -- the phone.numtype values
    description     varchar(50) not null,
    isemail         boolean not null default false,
    isprimaryemail  boolean not null default false
);

create table phone (
    phoneid         serial primary key,
    contactid       int not null references contact,
    numtype         int not null default 0,          -- 1 = email address
    phonenumdesc    varchar(50),
    description     varchar(255),                    -- the number or address itself
    isprimary       boolean not null default false
);

create table relationship (
    relationshipid  serial primary key,
    relationship    varchar(100) not null,           -- e.g. "Director of"
    relationshipi   varchar(100),                    -- the reverse, e.g. "Has director"
    sort            int not null default 0,
    isaddressee     boolean not null default false   -- related contact may be addressed for mail
);

create table contactrelationship (
    contactrelationshipid serial primary key,
    contactid       int not null references contact,
    relatedcontact  int not null references contact(contactid),
    relationshipid  int not null references relationship
);

create table responsibilitytype (
    responsibilitytypeid serial primary key,
    description     varchar(100) not null
);

create table contactteam (
    contactid       int not null references contact,
    employeeid      int not null references employee,
    responsibilitytypeid int references responsibilitytype,
    primary key (contactid, employeeid)
);

-- Central's own extra fields of contacts, clients, assignments (by group type).
create table extrafieldname (
    extrafieldid    serial primary key,
    grouptypeid     int not null,
    fieldname       varchar(100) not null
);

-- The values of the contacts' extra fields.
create table contactextrafield (
    contactid       int not null references contact,
    extrafieldid    int not null references extrafieldname,
    fieldvalue      varchar(255),
    primary key (contactid, extrafieldid)
);

create table securitygroup (
    securitygroupid serial primary key,
    name            varchar(100) not null,
    isadministrator boolean not null default false
);

create table employeesecuritygroup (
    employeeid      int not null references employee,
    securitygroupid int not null references securitygroup,
    primary key (employeeid, securitygroupid)
);

-- Central tasks (menus, tabs) and which security groups may run them.
create table task (
    taskid          serial primary key,
    taskname        varchar(255) not null unique
);

create table securitygrouptask (
    securitygroupid int not null references securitygroup,
    taskid          int not null references task,
    primary key (securitygroupid, taskid)
);

-- Central follow-up tasks (activity actions).
create table activityaction (
    activityactionid serial primary key,
    contactid       int references contact,
    employeeid      int references employee,
    subject         varchar(255),
    duedate         timestamp(3),
    completed       boolean not null default false
);

-- Standard documents (precedents) and stationery of the practice intranet; their files are in
-- IntranetDocumentStoreLocation.
create table t_docs (
    id              serial primary key,
    vc_name         varchar(255),
    vc_filename     varchar(255),
    b_stationery    boolean not null default false,
    i_documenttypeid int
);

-- Central's own document register (VPM documents) and assignment documents, read by migration.
create table vpmdocument (
    vpmdocumentid   serial primary key,
    contactid       int references contact,
    assignmentid    int references assignment,
    filename        varchar(500) not null,
    description     varchar(255),
    datecreated     timestamp(3)
);

create table assignmentdocument (
    assignmentdocumentid serial primary key,
    assignmentid    int not null references assignment,
    filename        varchar(500) not null,
    description     varchar(255),
    datecreated     timestamp(3)
);

------------------------------------------------------------------------------------------------
-- Document Manager
------------------------------------------------------------------------------------------------
create table dm_configuration (
    keyname         varchar(50) primary key,
    keyvalue        text,
    keycomment      text,
    keyhidden       boolean not null default false
);

create table dm_application (
    applicationid   serial primary key,
    application     varchar(50) not null unique,     -- WORD, EXCEL, OUTLOOK, ...
    description     varchar(100),
    defaultopenmode char(1) not null default 'E',
    defaultdocumenttypeid int
);

create table dm_applicationfileext (
    applicationid   int not null references dm_application,
    fileextension   varchar(20) not null,            -- with the dot, e.g. ".doc"
    primary key (applicationid, fileextension)
);

create table dm_documenttype (
    documenttypeid  serial primary key,
    description     varchar(100) not null,
    name            varchar(100),
    code            varchar(20),
    isactive        boolean not null default true,
    sortorder       int not null default 0,
    source          int not null default 0,
    applicationid   int references dm_application,  -- the application its documents open in
    dmvisible       boolean not null default true
);

alter table dm_application add foreign key (defaultdocumenttypeid) references dm_documenttype;

create table dm_documentstatus (
    documentstatusid serial primary key,
    description     varchar(50) not null,
    standardsubject varchar(255)
);

create table dm_priority (
    priorityid      serial primary key,
    description     varchar(50) not null
);

create table dm_filingcabinet (
    filingcabinetid serial primary key,
    filingcabinetname varchar(100) not null,
    isarchived      boolean not null default false,
    isactive        boolean not null default true,
    hasassignment   boolean not null default false,
    isassignmentmandatory boolean not null default false
);

create table dm_filingcabinetsecurity (
    filingcabinetid int not null references dm_filingcabinet on delete cascade,
    securitygroupid int not null references securitygroup,
    canread         boolean not null default false,
    canedit         boolean not null default false,
    candelete       boolean not null default false,
    canarchive      boolean not null default false,
    cancreate       boolean not null default false,
    primary key (filingcabinetid, securitygroupid)
);

create table dm_extrafield (
    extrafieldid    serial primary key,
    fieldname       varchar(100) not null,
    iscategory      boolean not null default false,  -- values come from a list
    ismultiselect   boolean not null default false,
    datatypeid      int not null default 1,
    datatype        varchar(20) not null default 'Text',
    isactive        boolean not null default true
);

create table dm_extrafieldcategoryvalue (
    categoryvalueid serial primary key,
    extrafieldid    int not null references dm_extrafield on delete cascade,
    categoryvalue   varchar(255) not null,
    isactive        boolean not null default true
);

create table dm_filingcabinetextrafield (
    filingcabinetid int not null references dm_filingcabinet on delete cascade,
    extrafieldid    int not null references dm_extrafield,
    fieldorder      int not null default 0,
    ismandatory     boolean not null default false,
    iscategorymultivalue boolean not null default false,
    defaultvaluestr varchar(255),
    defaultvalueid  int references dm_extrafieldcategoryvalue on delete set null,
    primary key (filingcabinetid, extrafieldid)
);

create table filenoteheader (
    filenoteheaderid serial primary key,
    subject         varchar(255),
    details         text,
    rtfdetails      text,
    attachmentlist  text,
    createdby       int references employee(employeeid),
    datecreated     timestamp(3)
);

create table dm_document (
    documentid      serial primary key,
    title           varchar(255),
    filingcabinetid int references dm_filingcabinet,
    contactid       int references contact,
    assignmentid    int references assignment,
    documenttypeid  int references dm_documenttype,
    currentversion  int,
    isarchived      boolean not null default false,
    isattached      boolean not null default false,
    istrashed       boolean not null default false,
    issourceoutbound boolean not null default false,
    havecustomdocsecurity boolean not null default false,
    filenoteheaderid int references filenoteheader,
    approvalheaderid int,
    standardid      int references t_docs(id),
    anyversionpublishedonline boolean,
    createdby       int references employee(employeeid),
    datecreated     timestamp(3)
);

create table dm_documentversion (
    documentid      int not null references dm_document on delete cascade,
    versionid       int not null,
    sent            boolean not null default false,
    sentdate        timestamp(3),
    subpath         varchar(500),
    filename        varchar(500),
    author          int references employee(employeeid),
    createdby       int references employee(employeeid),
    datecreated     timestamp(3),
    modifiedby      int references employee(employeeid),
    datemodified    timestamp(3),
    checkedoutby    int references employee(employeeid),
    checkedouttime  timestamp(3),
    checkedoutlocation varchar(500),
    checkedoutmachine varchar(100),
    isautocheckin   boolean,
    sendviapost     boolean not null default false,
    isapprovalrequired boolean not null default false,
    documentstatusid int references dm_documentstatus,
    istrashed       boolean not null default false,
    portalfileid    uuid,
    publishedonline boolean,
    onlinestorefileid uuid,
    onlinestorefilecategory varchar(100),
    onlinestorefiledeleted boolean,
    comment         text,
    primary key (documentid, versionid)
);

-- Extra field values of a document: free text, or one category value per row.
create table dm_documentextravalue (
    documentextravalueid serial primary key,
    documentid      int not null references dm_document on delete cascade,
    extrafieldid    int not null references dm_extrafield,
    extravalue      varchar(255),
    categoryvalueid int references dm_extrafieldcategoryvalue
);

-- Custom security of a document, per security group.
create table dm_documentsecurity (
    documentid      int not null references dm_document on delete cascade,
    securitygroupid int not null references securitygroup,
    canread         boolean not null default false,
    canedit         boolean not null default false,
    candelete       boolean not null default false,
    canarchive      boolean not null default false,
    cancreate       boolean not null default false,
    primary key (documentid, securitygroupid)
);

-- A document (e.g. a file note or an email) linking other documents.
create table dm_documentlink (
    documentid      int not null references dm_document on delete cascade,
    linkeddocumentid int not null references dm_document on delete cascade,
    linkedversionid int,
    primary key (documentid, linkeddocumentid)
);

create table dm_followupdoclink (
    activityactionid int primary key,                -- Central's activity action (follow-up task)
    documentid      int not null references dm_document on delete cascade,
    versionid       int
);

create table dm_approvalheader (
    approvalheaderid serial primary key,
    documentid      int not null references dm_document on delete cascade,
    versionid       int not null,
    createdby       int references employee(employeeid),
    datecreated     timestamp(3)
);

create table dm_approvaldetail (
    approvaldetailid serial primary key,
    approvalheaderid int not null references dm_approvalheader on delete cascade,
    documentstatusid int references dm_documentstatus,
    approverid      int references employee(employeeid),
    requestedbyid   int references employee(employeeid),
    priorityid      int references dm_priority,
    duedate         timestamp(3),
    subject         varchar(255),
    comment         text,
    activityactionid int,
    iscurrent       boolean not null default true,
    createdby       int references employee(employeeid),
    datecreated     timestamp(3)
);

create table dm_audittype (
    audittypeid     serial primary key,
    activity        varchar(100) not null unique,
    activitytype    varchar(20) not null default 'Action',  -- Action, Value, Value_Action
    defaultenabled  boolean not null default true,
    customenabled   boolean not null default true
);

create table dm_audittrail (
    audittrailid    serial primary key,
    documentid      int not null,
    versionid       int,
    audittypeid     int not null references dm_audittype,
    datechanged     timestamp(3) not null,
    changedby       int,
    prevvalue       text,
    newvalue        text
);

create table dm_employeesetting (
    employeeid      int not null references employee,
    keyname         varchar(50) not null,
    keyvalue        text,
    keycomment      text,
    keyhidden       boolean not null default false,
    primary key (employeeid, keyname)
);

create table dm_extrafieldview (
    extrafieldviewid serial primary key,
    employeeid      int references employee,         -- null: the system default view
    viewname        varchar(100),
    extrafieldid_1 int, extrafieldid_2 int, extrafieldid_3 int, extrafieldid_4 int, extrafieldid_5 int,
    extrafieldid_6 int, extrafieldid_7 int, extrafieldid_8 int, extrafieldid_9 int, extrafieldid_10 int,
    extrafieldid_11 int, extrafieldid_12 int, extrafieldid_13 int, extrafieldid_14 int, extrafieldid_15 int,
    extrafieldid_16 int, extrafieldid_17 int, extrafieldid_18 int, extrafieldid_19 int, extrafieldid_20 int,
    extrafieldid_21 int, extrafieldid_22 int, extrafieldid_23 int, extrafieldid_24 int, extrafieldid_25 int,
    extrafieldid_26 int, extrafieldid_27 int, extrafieldid_28 int, extrafieldid_29 int, extrafieldid_30 int
);

-- Migration journal.
create table dm_migrationhistory (
    migrationhistoryid serial primary key,
    datemigrated    timestamp(3) not null,
    migratedby      int,
    migrationoptions text,
    status          varchar(50),
    datefinished    timestamp(3),
    numdocmigrated  int not null default 0,
    numdocfail      int not null default 0,
    otherinformation text
);

create table dm_migrateddocument (
    filename        varchar(500) not null,
    datemigrated    timestamp(3) not null,
    migratedfrom    varchar(50)
);
create index on dm_migrateddocument (filename);

create table dm_migratedexception (
    filename        varchar(500) not null,
    datemigrated    timestamp(3) not null,
    errortext       varchar(255),
    migratedfrom    varchar(50)
);

create table dm_migrationmappingprofile (
    mapid           serial primary key,
    mapname         varchar(100),
    mapxml          text
);
