-- The stored procedures the code names, as PostgreSQL functions of the same (unquoted) name.
-- Arguments are the procedure's parameters in the order the callers fill them; an output
-- parameter is INOUT (one result row holds the outputs); several result sets are refcursors;
-- result columns carry the names the code maps or reads.

------------------------------------------------------------------------------------------------
-- Helpers and views
------------------------------------------------------------------------------------------------
create function dm_employeename(int) returns varchar language sql stable as
$$ select c.fullname from employee e join contact c on c.contactid = e.contactid where e.employeeid = $1 $$;

create function dm_employeeemail(int) returns varchar language sql stable as
$$ select c.email from employee e join contact c on c.contactid = e.contactid where e.employeeid = $1 $$;

create function dm_isdmadministrator(int) returns boolean language sql stable as
$$ select exists (select 1 from dm_employeesetting s where s.employeeid = $1
                   and s.keyname = 'IsDMAdministrator' and upper(s.keyvalue) = 'YES')
       or exists (select 1 from employeesecuritygroup eg join securitygroup g on g.securitygroupid = eg.securitygroupid
                   where eg.employeeid = $1 and g.isadministrator) $$;

-- Rights of an employee on a filing cabinet: any of the employee's security groups linked to it.
create function dm_fcrights(p_employeeid int, p_filingcabinetid int,
    out canread boolean, out canedit boolean, out candelete boolean, out canarchive boolean, out cancreate boolean)
language sql stable as
$$ select coalesce(bool_or(s.canread), false) or dm_isdmadministrator(p_employeeid),
          coalesce(bool_or(s.canedit), false) or dm_isdmadministrator(p_employeeid),
          coalesce(bool_or(s.candelete), false) or dm_isdmadministrator(p_employeeid),
          coalesce(bool_or(s.canarchive), false) or dm_isdmadministrator(p_employeeid),
          coalesce(bool_or(s.cancreate), false) or dm_isdmadministrator(p_employeeid)
     from dm_filingcabinetsecurity s
     join employeesecuritygroup eg on eg.securitygroupid = s.securitygroupid and eg.employeeid = p_employeeid
    where s.filingcabinetid = p_filingcabinetid $$;

-- Rights of an employee on a document: its custom security when it has one, else its cabinet's.
create function dm_docrights(p_employeeid int, p_documentid int,
    out canread boolean, out canedit boolean, out candelete boolean, out canarchive boolean, out cancreate boolean)
language plpgsql stable as
$$
declare d dm_document;
begin
    select * into d from dm_document where documentid = p_documentid;
    select r.canread, r.canedit, r.candelete, r.canarchive, r.cancreate
      into canread, canedit, candelete, canarchive, cancreate
      from dm_fcrights(p_employeeid, d.filingcabinetid) r;
    if d.havecustomdocsecurity and not dm_isdmadministrator(p_employeeid) then
        select coalesce(bool_or(s.canread), false), coalesce(bool_or(s.canedit), false),
               coalesce(bool_or(s.candelete), false), coalesce(bool_or(s.canarchive), false)
          into canread, canedit, candelete, canarchive
          from dm_documentsecurity s
          join employeesecuritygroup eg on eg.securitygroupid = s.securitygroupid and eg.employeeid = p_employeeid
         where s.documentid = p_documentid;
    end if;
end
$$;

-- Whether an employee may see a contact's documents (contact team security).
create function dm_contactvisible(p_employeeid int, p_contactid int) returns boolean language sql stable as
$$ select coalesce((select not c.teamsecurity from contact c where c.contactid = p_contactid), true)
       or exists (select 1 from contactteam t where t.contactid = p_contactid and t.employeeid = p_employeeid)
       or dm_isdmadministrator(p_employeeid) $$;

-- One row per document version with the names the lists show.
create view dm_vdocumentversion as
select d.documentid, v.versionid, d.title, d.filingcabinetid, fc.filingcabinetname,
       d.contactid, c.fullname as contactname, cl.clientid, coalesce(cl.clientcode, ca.clientcode) as clientcode,
       cl.partnerid as clientpartnerid, dm_employeename(cl.partnerid) as clientpartner,
       dep.name as clientdept, off.name as clientoffice, com.name as clientcompany,
       d.assignmentid, a.code as assignmentcode, a.nameright as assignmentname,
       d.documenttypeid, dt.description as documenttypedescription, app.application as applicationtypename,
       d.currentversion, d.isarchived, d.istrashed, v.istrashed as versiontrashed, d.issourceoutbound,
       d.havecustomdocsecurity, d.filenoteheaderid, fn.subject as filenoteheadersubject,
       d.standardid, sd.vc_name as standardname, d.approvalheaderid, d.anyversionpublishedonline,
       v.sent, v.sentdate, v.subpath, v.filename,
       v.author, dm_employeename(v.author) as authorname, dm_employeeemail(v.author) as authoremail,
       v.createdby, dm_employeename(v.createdby) as createdbyname, v.datecreated,
       v.modifiedby, dm_employeename(v.modifiedby) as modifiedbyname, v.datemodified,
       v.checkedoutby, dm_employeename(v.checkedoutby) as checkedoutbyname, v.checkedouttime,
       v.checkedoutlocation, v.checkedoutmachine, v.isautocheckin,
       v.sendviapost, v.isapprovalrequired, v.documentstatusid, st.description as status,
       v.portalfileid, v.publishedonline, v.onlinestorefileid, v.onlinestorefilecategory, v.onlinestorefiledeleted,
       (d.documentid::text || '_' || v.versionid::text)::varchar as referenceno,
       exists (select 1 from dm_documentlink l where l.documentid = d.documentid or l.linkeddocumentid = d.documentid) as islinked
  from dm_document d
  join dm_documentversion v on v.documentid = d.documentid
  left join dm_filingcabinet fc on fc.filingcabinetid = d.filingcabinetid
  left join contact c on c.contactid = d.contactid
  left join client cl on cl.contactid = d.contactid
  left join clientall ca on ca.contactid = d.contactid
  left join department dep on dep.departmentid = cl.departmentid
  left join office off on off.officeid = cl.officeid
  left join company com on com.companyid = cl.companyid
  left join assignment a on a.assignmentid = d.assignmentid
  left join dm_documenttype dt on dt.documenttypeid = d.documenttypeid
  left join dm_application app on app.applicationid = dt.applicationid
  left join dm_documentstatus st on st.documentstatusid = v.documentstatusid
  left join filenoteheader fn on fn.filenoteheaderid = d.filenoteheaderid
  left join t_docs sd on sd.id = d.standardid;

-- Row shape shared by the approval / outstanding lists.
create type dm_approvalrow as (
    "ApprovalDetailId" int, "ApprovalHeaderId" int, "DocumentId" int, "VersionId" int,
    "RequestedById" int, "RequestedByName" varchar, "RequestedByEmail" varchar,
    "ContactId" int, "ContactName" varchar, "DueDate" timestamp(3), "PriorityId" int, "Priority" varchar,
    "Title" varchar, "ClientPartner" varchar, "ClientPartnerId" int, "ClientDept" varchar,
    "ClientOffice" varchar, "ClientCompany" varchar, "Subject" varchar, "ReferenceNo" varchar,
    "ApproverId" int, "ApproverName" varchar, "ApproverEmail" varchar, "ApplicationTypeName" varchar,
    "DateCreated" timestamp(3), "CreatedBy" int, "CreatedByName" varchar, "AssignmentId" int,
    "AssignmentName" varchar, "Assignmentcode" varchar, "SendViaPost" boolean, "IsApprovalRequired" boolean,
    "CheckedOutBy" int, "CheckedOutByName" varchar, "AuthorName" varchar, "Author" int, "Status" varchar,
    "DocumentStatusId" int, "HasError" boolean, "CheckedOutTime" timestamp(3), "CheckedOutMachine" varchar,
    "CheckedOutLocation" varchar, "AuthorEmail" varchar, "LinkStatus" boolean, "FileNoteHeaderId" int,
    "DateModified" timestamp(3), "ModifiedBy" int, "ModifiedByName" varchar, "Trashed" varchar,
    "AuditDateChanged" timestamp(3));

-- The current versions of documents with their current approval step (if any) as dm_approvalrow.
create view dm_vapproval as
select ad.approvaldetailid, ah.approvalheaderid, v.documentid, v.versionid,
       ad.requestedbyid, dm_employeename(ad.requestedbyid) as requestedbyname, dm_employeeemail(ad.requestedbyid) as requestedbyemail,
       v.contactid, v.contactname, ad.duedate, ad.priorityid, p.description as priority,
       v.title, v.clientpartner, v.clientpartnerid, v.clientdept, v.clientoffice, v.clientcompany,
       ad.subject, v.referenceno, ad.approverid, dm_employeename(ad.approverid) as approvername,
       dm_employeeemail(ad.approverid) as approveremail, v.applicationtypename, v.datecreated, v.createdby,
       v.createdbyname, v.assignmentid, v.assignmentname, v.assignmentcode, v.sendviapost, v.isapprovalrequired,
       v.checkedoutby, v.checkedoutbyname, v.authorname, v.author, v.status, v.documentstatusid,
       v.checkedouttime, v.checkedoutmachine, v.checkedoutlocation, v.authoremail, v.islinked,
       v.filenoteheaderid, v.datemodified, v.modifiedby, v.modifiedbyname,
       case when v.istrashed or v.versiontrashed then 'Yes' else 'No' end::varchar as trashed,
       v.istrashed, v.sent, v.filingcabinetid
  from dm_vdocumentversion v
  left join dm_approvalheader ah on ah.documentid = v.documentid and ah.versionid = v.versionid
  left join dm_approvaldetail ad on ad.approvalheaderid = ah.approvalheaderid and ad.iscurrent
  left join dm_priority p on p.priorityid = ad.priorityid
 where v.versionid = v.currentversion;

create function dm_approvalrow(a dm_vapproval, auditdate timestamp) returns dm_approvalrow language sql stable as
$$ select a.approvaldetailid, a.approvalheaderid, a.documentid, a.versionid, a.requestedbyid, a.requestedbyname,
          a.requestedbyemail, a.contactid, a.contactname, a.duedate, a.priorityid, a.priority, a.title,
          a.clientpartner, a.clientpartnerid, a.clientdept, a.clientoffice, a.clientcompany, a.subject,
          a.referenceno, a.approverid, a.approvername, a.approveremail, a.applicationtypename, a.datecreated,
          a.createdby, a.createdbyname, a.assignmentid, a.assignmentname, a.assignmentcode, a.sendviapost,
          a.isapprovalrequired, a.checkedoutby, a.checkedoutbyname, a.authorname, a.author, a.status,
          a.documentstatusid, false, a.checkedouttime, a.checkedoutmachine, a.checkedoutlocation,
          a.authoremail, a.islinked, a.filenoteheaderid, a.datemodified, a.modifiedby, a.modifiedbyname,
          a.trashed, auditdate::timestamp(3) $$;

------------------------------------------------------------------------------------------------
-- Configuration
------------------------------------------------------------------------------------------------
-- Central's configuration value (Central connection as the DM database).
create function GN_GetConfigurationValues(keyname varchar default null)
returns table("KeyName" varchar, "KeyValue" text) language sql stable as
$$ select c.keyname, c.keyvalue from configuration c
    where GN_GetConfigurationValues.keyname is null or c.keyname = GN_GetConfigurationValues.keyname $$;

create function DM_pGetCentralConfigurationValue(keyname varchar) returns table("KeyValue" text) language sql stable as
$$ select c.keyvalue from configuration c where c.keyname = $1 $$;

create function DM_pSetCentralConfigurationValue(keyname varchar, keyvalue text) returns void language sql as
$$ insert into configuration (keyname, keyvalue) values ($1, $2)
   on conflict (keyname) do update set keyvalue = excluded.keyvalue $$;

create function DM_pGetDMConfigurationValue(keyname varchar)
returns table("KeyName" varchar, "KeyValue" text, "KeyComment" text, "KeyHidden" boolean) language sql stable as
$$ select c.keyname, c.keyvalue, c.keycomment, c.keyhidden from dm_configuration c where c.keyname = $1 $$;

create function DM_pSetDMConfigurationValue(keyname varchar, keyvalue text) returns void language sql as
$$ insert into dm_configuration (keyname, keyvalue) values ($1, $2)
   on conflict (keyname) do update set keyvalue = excluded.keyvalue $$;

create function DM_pAddOrUpdateDMConfigurationKey(keyname varchar, keyvalue text, keycomment text, keyhidden boolean)
returns void language sql as
$$ insert into dm_configuration (keyname, keyvalue, keycomment, keyhidden) values ($1, $2, $3, coalesce($4, false))
   on conflict (keyname) do update set keyvalue = excluded.keyvalue, keycomment = excluded.keycomment,
                                       keyhidden = excluded.keyhidden $$;

------------------------------------------------------------------------------------------------
-- Central contacts, clients, employees
------------------------------------------------------------------------------------------------
create function CL_ContactMainDetails(contactid int, employeeid int default 0)
returns table("ContactId" int, "ContactType" int, "IsIndividual" boolean, "Title" varchar, "FName" varchar,
              "LName" varchar, "FullName" varchar, "Salutation" varchar, "Addressee" varchar, "Pref" varchar,
              "MailingName" varchar, "Email" varchar, "Line1" varchar, "Line2" varchar, "Line3" varchar,
              "Town" varchar, "County" varchar, "PostCode" varchar, "Country" varchar)
language sql stable as
$$ select c.contactid, c.contacttype, c.contacttype = 1, c.title, c.fname, c.lname, c.fullname, c.salutation,
          c.addressee, c.pref, coalesce(a.mailingname, c.mailingname), c.email, a.line1, a.line2, a.line3,
          a.town, a.county, a.postcode, a.country
     from contact c
     left join lateral (select * from address ad where ad.contactid = c.contactid
                         order by ad.isprimary desc, ad.addressid limit 1) a on true
    where c.contactid = $1 $$;

-- Addresses (Table), phone numbers (Table1), phone numbers and email addresses (Table2).
create function CL_ContactAddressAndPhone(contactid int) returns setof refcursor language plpgsql as
$$
declare c0 refcursor; c1 refcursor; c2 refcursor;
begin
    open c0 for
        select a.addressid as "AddressId", a.addresstypeid as "AddressTypeId", t.description as "AddressTypeDesc",
               a.isprimary as "PrimaryAddressType", a.mailingname as "MailingName", a.line1 as "Line1",
               a.line2 as "Line2", a.line3 as "Line3", a.town as "Town", a.county as "County",
               a.postcode as "PostCode", a.country as "Country"
          from address a left join addresstype t on t.addresstypeid = a.addresstypeid
         where a.contactid = $1 order by a.isprimary desc, a.addressid;
    return next c0;
    open c1 for
        select p.phoneid as "PhoneId", p.phonenumdesc as "PhoneNumDesc", p.description as "Description",
               p.numtype as "NumType", p.isprimary as "Primary"
          from phone p where p.contactid = $1 and p.numtype <> 1 order by p.phoneid;
    return next c1;
    open c2 for
        select p.phoneid as "PhoneId", p.phonenumdesc as "PhoneNumDesc", p.description as "Description",
               p.numtype as "NumType", p.isprimary as "Primary"
          from phone p where p.contactid = $1 order by p.phoneid;
    return next c2;
end
$$;

-- Result sets: the contact (Table), its team (Table1), reverse relationships (Table2),
-- relationships (Table3), employees' relationships (Table4), addressees (Table5).
create function CL_RetrieveRelationships(contactid int, employeeid int) returns setof refcursor language plpgsql as
$$
declare c0 refcursor; c1 refcursor; c2 refcursor; c3 refcursor; c4 refcursor; c5 refcursor;
begin
    open c0 for select c.contactid as "ContactId", c.fullname as "FullName" from contact c where c.contactid = $1;
    return next c0;
    open c1 for
        select t.employeeid as "EmployeeId", dm_employeename(t.employeeid) as "EmployeeName",
               r.description as "Responsibility"
          from contactteam t left join responsibilitytype r on r.responsibilitytypeid = t.responsibilitytypeid
         where t.contactid = $1;
    return next c1;
    open c2 for
        select cr.contactrelationshipid as "Id", r.relationshipid as "RelationshipId", r.relationshipi as "Relationship",
               cr.contactid as "RelatedContact", cr.relatedcontact as "ContactContactId",
               (c.contacttype = 1) as "IsIndividual", c.email as "Email"
          from contactrelationship cr join relationship r on r.relationshipid = cr.relationshipid
          join contact c on c.contactid = cr.contactid
         where cr.relatedcontact = $1 order by r.sort;
    return next c2;
    open c3 for
        select cr.contactrelationshipid as "Id", r.relationshipid as "RelationshipId", r.relationship as "Relationship",
               cr.relatedcontact as "RelatedContact", cr.contactid as "ContactContactId",
               (c.contacttype = 1) as "IsIndividual", c.email as "Email"
          from contactrelationship cr join relationship r on r.relationshipid = cr.relationshipid
          join contact c on c.contactid = cr.relatedcontact
         where cr.contactid = $1 order by r.sort, cr.contactrelationshipid;
    return next c3;
    open c4 for
        select cr.contactrelationshipid as "Id", r.relationship as "Relationship", cr.relatedcontact as "RelatedContact"
          from contactrelationship cr join relationship r on r.relationshipid = cr.relationshipid
          join employee e on e.contactid = cr.relatedcontact
         where cr.contactid = $1 and e.employeeid = $2;
    return next c4;
    open c5 for
        select cr.contactrelationshipid as "Id", r.relationshipid as "RelationshipId", r.relationship as "Relationship",
               cr.relatedcontact as "RelatedContact", cr.contactid as "ContactContactId",
               (c.contacttype = 1) as "IsIndividual", c.email as "Email"
          from contactrelationship cr join relationship r on r.relationshipid = cr.relationshipid
          join contact c on c.contactid = cr.relatedcontact
         where cr.contactid = $1 and r.isaddressee order by r.sort, cr.contactrelationshipid;
    return next c5;
end
$$;

create function GN_GetRelationships(retrievecombinedrelationships int default 0)
returns table("RelationshipID" int, "Relationship" varchar, "RelationshipI" varchar, "Sort" int)
language sql stable as
$$ select r.relationshipid, r.relationship, r.relationshipi, r.sort from relationship r order by r.sort, r.relationship $$;

-- Contact fields (Table) and client fields (Table1) for merging.
create function DM_pGetAusContact(contactid int) returns setof refcursor language plpgsql as
$$
declare c0 refcursor; c1 refcursor;
begin
    open c0 for
        select c.contactid as "ContactId", c.title as "Title", c.fname as "FName", c.lname as "LName",
               c.fullname as "FullName", c.salutation as "Salutation", c.addressee as "Addressee",
               c.pref as "Pref", c.mailingname as "MailingName", c.email as "Email", c.abn as "ABN", c.tfn as "TFN"
          from contact c where c.contactid = $1;
    return next c0;
    open c1 for
        select cl.clientid as "ClientId", cl.clientcode as "ClientCode", dm_employeename(cl.partnerid) as "Partner",
               dm_employeename(cl.managerid) as "Manager", dep.name as "Department", off.name as "Office",
               com.name as "Company"
          from client cl
          left join department dep on dep.departmentid = cl.departmentid
          left join office off on off.officeid = cl.officeid
          left join company com on com.companyid = cl.companyid
         where cl.contactid = $1;
    return next c1;
end
$$;

create function DM_pGetCentralContactCode(contactid int, inout contactcode varchar default null)
language sql stable as
$$ select coalesce((select ca.clientcode from clientall ca where ca.contactid = $1 order by ca.clienttype limit 1), $2) $$;

create function DM_pGetEmployeeDetails(employeeid int)
returns table("EmployeeId" int, "ContactId" int, "EmployeeCode" varchar, "DisplayName" varchar)
language sql stable as
$$ select e.employeeid, e.contactid, e.employeecode, c.fullname
     from employee e join contact c on c.contactid = e.contactid where e.employeeid = $1 $$;

------------------------------------------------------------------------------------------------
-- Security and tasks
------------------------------------------------------------------------------------------------
create function DM_pCheckTaskPermission(taskname varchar, employeeid int, inout haspermission boolean default null)
language sql stable as
$$ select exists (select 1 from task t
                    join securitygrouptask st on st.taskid = t.taskid
                    join employeesecuritygroup eg on eg.securitygroupid = st.securitygroupid
                   where t.taskname = $1 and eg.employeeid = $2) $$;

create function DM_pGeEmployeeFCSecurity(employeeid int, filingcabinetid int,
    inout canview boolean default null, inout canedit boolean default null, inout candelete boolean default null,
    inout canarchive boolean default null, inout cancreate boolean default null)
language sql stable as
$$ select r.canread, r.canedit, r.candelete, r.canarchive, r.cancreate from dm_fcrights($1, $2) r $$;

create function DM_pGeDocSecurityForEmployee(employeeid int, documentid int,
    inout canview boolean default null, inout canedit boolean default null, inout candelete boolean default null,
    inout canarchive boolean default null, inout cancreate boolean default null,
    inout creatorcandeleteip boolean default null)
language sql stable as
$$ select r.canread, r.canedit, r.candelete, r.canarchive, r.cancreate,
          exists (select 1 from dm_document d
                    join dm_documentversion v on v.documentid = d.documentid and v.versionid = d.currentversion
                    join dm_documentstatus s on s.documentstatusid = v.documentstatusid
                    join dm_employeesetting es on es.employeeid = $1 and es.keyname = 'AllowCreatorSoftDelete'
                   where d.documentid = $2 and d.createdby = $1 and upper(s.description) = 'IN PROGRESS'
                     and upper(es.keyvalue) = 'YES')
     from dm_docrights($1, $2) r $$;

create function DM_pGetContactTeamSecurityForEmployee(employeeid int, contactid int,
    inout iscontactteamsecurityon boolean default null, inout isemployeecontactteammember boolean default null)
language sql stable as
$$ select coalesce((select c.teamsecurity from contact c where c.contactid = $2), false),
          exists (select 1 from contactteam t where t.contactid = $2 and t.employeeid = $1) $$;

------------------------------------------------------------------------------------------------
-- Filing cabinets
------------------------------------------------------------------------------------------------
create function DM_pAddFilingCab(filingcabinetname varchar, isarchived boolean, inout filingcabinetid int default null)
language sql as
$$ insert into dm_filingcabinet (filingcabinetname, isarchived) values ($1, coalesce($2, false))
   returning dm_filingcabinet.filingcabinetid $$;

create function DM_pUpdateFilingCab(filingcabinetid int, filingcabinetname varchar, isarchived boolean,
    isactive boolean, hasassignment boolean, isassignmentmandatory boolean) returns void language sql as
$$ update dm_filingcabinet set filingcabinetname = $2, isarchived = $3, isactive = $4, hasassignment = $5,
          isassignmentmandatory = $6
    where dm_filingcabinet.filingcabinetid = $1 $$;

create function DM_pDeleteFilingCab(filingcabinetid int) returns void language sql as
$$ delete from dm_filingcabinet where dm_filingcabinet.filingcabinetid = $1 $$;

create function DM_pHasDocInFilingCabinet(filingcabinetid int) returns boolean language sql stable as
$$ select exists (select 1 from dm_document d where d.filingcabinetid = $1) $$;

-- Links a group to a cabinet, or updates the rights of a group already linked.
create function DM_pLinkSecurityGroupToFilingCabinet(filingcabinetid int, securitygroupid int, canread boolean,
    canedit boolean, candelete boolean, canarchive boolean, cancreate boolean) returns void language sql as
$$ insert into dm_filingcabinetsecurity (filingcabinetid, securitygroupid, canread, canedit, candelete, canarchive, cancreate)
   values ($1, $2, coalesce($3, false), coalesce($4, false), coalesce($5, false), coalesce($6, false), coalesce($7, false))
   on conflict (filingcabinetid, securitygroupid) do update
      set canread = excluded.canread, canedit = excluded.canedit, candelete = excluded.candelete,
          canarchive = excluded.canarchive, cancreate = excluded.cancreate $$;

create function DM_pUnLinkSecurityGroupToFilingCabinet(filingcabinetid int, securitygroupid int) returns void language sql as
$$ delete from dm_filingcabinetsecurity s where s.filingcabinetid = $1 and s.securitygroupid = $2 $$;

------------------------------------------------------------------------------------------------
-- Applications and statuses
------------------------------------------------------------------------------------------------
create function DM_pGetAppDocType(application varchar, inout documenttypeid int default null) language sql stable as
$$ select coalesce(a.defaultdocumenttypeid,
                   (select min(t.documenttypeid) from dm_documenttype t where t.applicationid = a.applicationid))
     from dm_application a where upper(a.application) = upper($1) $$;

create function DM_pGetAllDocStatus() returns table("DocumentStatusId" int, "Description" varchar) language sql stable as
$$ select s.documentstatusid, s.description from dm_documentstatus s order by s.documentstatusid $$;

create function DM_pGetDocStatusStandardSubject(documentstatusid int) returns varchar language sql stable as
$$ select s.standardsubject from dm_documentstatus s where s.documentstatusid = $1 $$;

------------------------------------------------------------------------------------------------
-- Documents
------------------------------------------------------------------------------------------------
-- Adds a document and its version 1; returns the new document id in documentid.
create function DM_pAddNewDocument(title varchar, filingcabinetid int, contactid int, assignmentid int,
    documenttypeid int, createdby int, datecreated timestamp, author int, filename varchar, subpath varchar,
    havecustomdocsecurity boolean, issourceoutbound boolean, sendviapost boolean, isapprovalrequired boolean,
    inout documentid int, standardid int, documentstatusid int)
language plpgsql as
$$
declare newid int;
begin
    insert into dm_document (title, filingcabinetid, contactid, assignmentid, documenttypeid, currentversion,
                             havecustomdocsecurity, issourceoutbound, standardid, createdby, datecreated)
    values ($1, $2, $3, $4, $5, 1, coalesce($11, false), coalesce($12, false), $16, $6, $7)
    returning dm_document.documentid into newid;
    insert into dm_documentversion (documentid, versionid, subpath, filename, author, createdby, datecreated,
                                    modifiedby, datemodified, sendviapost, isapprovalrequired, documentstatusid)
    values (newid, 1, $10, $9, $8, $6, $7, $6, $7, coalesce($13, false), coalesce($14, false), $17);
    documentid := newid;
end
$$;

create function DM_pAddNewDocument_And_Update(title varchar, filingcabinetid int, contactid int, assignmentid int,
    documenttypeid int, createdby int, datecreated timestamp, author int, filename varchar, subpath varchar,
    havecustomdocsecurity boolean, issourceoutbound boolean, sendviapost boolean, isapprovalrequired boolean,
    inout documentid int, standardid int, documentstatusid int, modifiedby int, datemodified timestamp,
    sentdate timestamp, sent boolean, comment text)
language plpgsql as
$$
declare newid int;
begin
    select a.documentid into newid
      from DM_pAddNewDocument($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, null, $16, $17) a;
    update dm_documentversion v
       set modifiedby = $18, datemodified = $19, sent = coalesce($21, false),
           sentdate = case when $21 then $20 end, comment = $22
     where v.documentid = newid and v.versionid = 1;
    documentid := newid;
end
$$;

-- Adds a file note document (no file) and its file note header.
create function DM_pAddNewFileNoteDocument(title varchar, filingcabinetid int, contactid int, assignmentid int,
    documenttypeid int, createdby int, datecreated timestamp, author int,
    inout documentid int, inout filenoteheaderid int,
    havecustomdocsecurity boolean, issourceoutbound boolean)
language plpgsql as
$$
declare newid int; headerid int;
begin
    insert into filenoteheader (subject, createdby, datecreated) values ($1, $6, $7)
    returning filenoteheader.filenoteheaderid into headerid;
    select a.documentid into newid
      from DM_pAddNewDocument($1, $2, $3, $4, $5, $6, $7, $8, null, null, $11, $12, false, false, null, null,
                              (select s.documentstatusid from dm_documentstatus s
                                where upper(s.description) = 'IN PROGRESS' limit 1)) a;
    update dm_document d set filenoteheaderid = headerid where d.documentid = newid;
    documentid := newid;
    filenoteheaderid := headerid;
end
$$;

-- As DM_pAddNewFileNoteDocument, with the note's body and its attachments: a ";" list of
-- reference numbers (docId_versionId) of the documents it links.
create function DM_pAddNewFileNoteDocument_WithAttachments(title varchar, filingcabinetid int, contactid int,
    assignmentid int, documenttypeid int, createdby int, datecreated timestamp, author int,
    inout documentid int, inout filenoteheaderid int,
    havecustomdocsecurity boolean, issourceoutbound boolean, modifiedby int, datemodified timestamp,
    documentstatusid int, attachmentlist text, details text, rtfdetails text)
language plpgsql as
$$
declare r record; item text;
begin
    select * into r from DM_pAddNewFileNoteDocument($1, $2, $3, $4, $5, $6, $7, $8, null, null, $11, $12);
    update filenoteheader h set details = $17, rtfdetails = $18, attachmentlist = $16
     where h.filenoteheaderid = r.filenoteheaderid;
    update dm_documentversion v set modifiedby = $13, datemodified = $14, documentstatusid = coalesce($15, v.documentstatusid)
     where v.documentid = r.documentid;
    foreach item in array string_to_array(coalesce($16, ''), ';') loop
        item := trim(item);
        if item ~ '^[0-9]+([_-][0-9]+)?$' then
            insert into dm_documentlink (documentid, linkeddocumentid, linkedversionid)
            select r.documentid, split_part(translate(item, '-', '_'), '_', 1)::int,
                   nullif(split_part(translate(item, '-', '_'), '_', 2), '')::int
             where exists (select 1 from dm_document d where d.documentid = split_part(translate(item, '-', '_'), '_', 1)::int)
            on conflict do nothing;
        end if;
    end loop;
    documentid := r.documentid;
    filenoteheaderid := r.filenoteheaderid;
end
$$;

create function DM_pGetDocument(documentid int)
returns table("Title" varchar, "FilingCabinetId" int, "ContactId" int, "ContactName" varchar, "AssignmentId" int,
              "DocumentTypeId" int, "DocumentTypeName" varchar, "CurrentVersion" int, "IsArchived" boolean,
              "FileNoteHeaderId" int, "IsTrashed" boolean, "IsAttached" boolean, "HaveCustomDocSecurity" boolean,
              "IsSourceOutbound" boolean, "MaxVersion" int, "ApprovalHeaderId" int, "StandardId" int,
              "AnyVersionPublishedOnline" boolean)
language sql stable as
$$ select d.title, d.filingcabinetid, d.contactid, c.fullname, d.assignmentid, d.documenttypeid, coalesce(t.name, t.description),
          d.currentversion, d.isarchived, d.filenoteheaderid, d.istrashed, d.isattached, d.havecustomdocsecurity,
          d.issourceoutbound, (select max(v.versionid) from dm_documentversion v where v.documentid = d.documentid),
          d.approvalheaderid, d.standardid, d.anyversionpublishedonline
     from dm_document d
     left join contact c on c.contactid = d.contactid
     left join dm_documenttype t on t.documenttypeid = d.documenttypeid
    where d.documentid = $1 $$;

create function DM_pUpdateDocument(documentid int, title varchar, filingcabinetid int, contactid int,
    assignmentid int, currentversion int, isarchived boolean, isattached boolean, havecustomdocsecurity boolean,
    issourceoutbound boolean, anyversionpublishedonline boolean) returns void language sql as
$$ update dm_document d
      set title = $2, filingcabinetid = $3, contactid = $4, assignmentid = $5, currentversion = $6,
          isarchived = coalesce($7, false), isattached = coalesce($8, false),
          havecustomdocsecurity = coalesce($9, false), issourceoutbound = coalesce($10, false),
          anyversionpublishedonline = $11
    where d.documentid = $1 $$;

create function DM_pSetDocumentTrashStatus(documentid int, istrashed boolean) returns void language sql as
$$ update dm_document d set istrashed = coalesce($2, false) where d.documentid = $1 $$;

create function DM_pRemoveDocumentAllExtraValues(documentid int) returns void language sql as
$$ delete from dm_documentextravalue x where x.documentid = $1 $$;

-- Number of versions of the document that are checked out.
create function DM_pHasDocVersionCheckedOut(documentid int) returns int language sql stable as
$$ select count(*) from dm_documentversion v where v.documentid = $1 and v.checkedoutby is not null $$;

create function DM_pIsDocLinkedbyFileNote(documentid int) returns boolean language sql stable as
$$ select exists (select 1 from dm_documentlink l join dm_document f on f.documentid = l.documentid
                   where l.linkeddocumentid = $1 and f.filenoteheaderid is not null) $$;

create function DM_pIsDocAttachToNonCompleteFollowup(documentid int) returns boolean language sql stable as
$$ select exists (select 1 from dm_followupdoclink l left join activityaction a on a.activityactionid = l.activityactionid
                   where l.documentid = $1 and not coalesce(a.completed, false)) $$;

------------------------------------------------------------------------------------------------
-- Versions
------------------------------------------------------------------------------------------------
create function DM_pSetDocumentCheckoutStatus(documentid int, versionid int, checkedoutby int,
    checkedoutlocation varchar, checkedoutmachine varchar, checkedouttime timestamp, isautocheckin boolean)
returns void language sql as
$$ update dm_documentversion v
      set checkedoutby = $3, checkedoutlocation = $4, checkedoutmachine = $5, checkedouttime = $6, isautocheckin = $7
    where v.documentid = $1 and v.versionid = $2 $$;

create function DM_pUpdateDocVersion(documentid int, versionid int, sent boolean, subpath varchar, filename varchar,
    author int, checkedoutby int, checkedouttime timestamp, checkedoutlocation varchar, checkedoutmachine varchar,
    isautocheckin boolean, sendviapost boolean, isapprovalrequired boolean, documentstatusid int, sentdate timestamp,
    datemodified timestamp, modifiedby int, portalfileid uuid, publishedonline boolean, onlinestorefileid uuid,
    onlinestorefilecategory varchar, onlinestorefiledeleted boolean) returns void language sql as
$$ update dm_documentversion v
      set sent = coalesce($3, false), subpath = $4, filename = $5, author = $6, checkedoutby = $7,
          checkedouttime = $8, checkedoutlocation = $9, checkedoutmachine = $10, isautocheckin = $11,
          sendviapost = coalesce($12, false), isapprovalrequired = coalesce($13, false), documentstatusid = $14,
          sentdate = $15, datemodified = $16, modifiedby = $17, portalfileid = $18, publishedonline = $19,
          onlinestorefileid = $20, onlinestorefilecategory = $21, onlinestorefiledeleted = $22
    where v.documentid = $1 and v.versionid = $2 $$;

-- Adds the next version of a document and makes it the current one.
create function DM_pCreateNewDocVersion(documentid int, sent boolean, subpath varchar, filename varchar,
    createdby int, datecreated timestamp, author int, checkedoutby int, checkedouttime timestamp,
    checkedoutlocation varchar, checkedoutmachine varchar, isautocheckin boolean, documentstatusid int,
    isapprovalrequired boolean, sendviapost boolean, datemodified timestamp, portalfileid uuid,
    publishedonline boolean, onlinestorefileid uuid, onlinestorefilecategory varchar,
    onlinestorefiledeleted boolean, inout versionid int default null)
language plpgsql as
$$
begin
    select coalesce(max(v.versionid), 0) + 1 into versionid from dm_documentversion v where v.documentid = $1;
    insert into dm_documentversion (documentid, versionid, sent, subpath, filename, createdby, datecreated, author,
        checkedoutby, checkedouttime, checkedoutlocation, checkedoutmachine, isautocheckin, documentstatusid,
        isapprovalrequired, sendviapost, modifiedby, datemodified, portalfileid, publishedonline, onlinestorefileid,
        onlinestorefilecategory, onlinestorefiledeleted)
    values ($1, versionid, coalesce($2, false), $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13,
            coalesce($14, false), coalesce($15, false), $5, coalesce($16, $6), $17, $18, $19, $20, $21);
    update dm_document d set currentversion = versionid where d.documentid = $1;
end
$$;

create function DM_pSetDocumentVersionDateModified(documentid int, versionid int, datemodified timestamp,
    modifiedby int) returns void language sql as
$$ update dm_documentversion v set datemodified = $3, modifiedby = $4 where v.documentid = $1 and v.versionid = $2 $$;

create function DM_pSetDocVersionTrashStatus(documentid int, versionid int, istrashed boolean) returns void language sql as
$$ update dm_documentversion v set istrashed = coalesce($3, false) where v.documentid = $1 and v.versionid = $2 $$;

create function DM_pSetDocCurrentVersion(documentid int, versionid int) returns void language sql as
$$ update dm_document d set currentversion = $2 where d.documentid = $1 $$;

------------------------------------------------------------------------------------------------
-- Audit trail
------------------------------------------------------------------------------------------------
create function DM_pAddDocAuditTrail(documentid int, versionid int, audittypeid int, datechanged timestamp,
    changedby int, prevvalue text, newvalue text) returns void language sql as
$$ insert into dm_audittrail (documentid, versionid, audittypeid, datechanged, changedby, prevvalue, newvalue)
   values ($1, $2, $3, coalesce($4, localtimestamp), $5, $6, $7) $$;

------------------------------------------------------------------------------------------------
-- Follow-up tasks
------------------------------------------------------------------------------------------------
create function DM_pAddFollowUpDocLinkInfo(activityactionid int, documentid int, versionid int, isupdate boolean)
returns void language sql as
$$ insert into dm_followupdoclink (activityactionid, documentid, versionid) values ($1, $2, $3)
   on conflict (activityactionid) do update set documentid = excluded.documentid, versionid = excluded.versionid $$;

create function DM_pGetFollowUpDocLinkInfo(activityactionid int)
returns table("DocumentId" int, "VersionId" int, "ApplicationTypeName" varchar) language sql stable as
$$ select l.documentid, l.versionid, app.application
     from dm_followupdoclink l
     join dm_document d on d.documentid = l.documentid
     left join dm_documenttype t on t.documenttypeid = d.documenttypeid
     left join dm_application app on app.applicationid = t.applicationid
    where l.activityactionid = $1 $$;

create function DM_pDeleteFollowUpDocLinkInfo(activityactionid int) returns void language sql as
$$ delete from dm_followupdoclink l where l.activityactionid = $1 $$;

------------------------------------------------------------------------------------------------
-- Migration journal
------------------------------------------------------------------------------------------------
create function DM_pIsDocMigrated(filename varchar) returns boolean language sql stable as
$$ select exists (select 1 from dm_migrateddocument m where m.filename = $1) $$;

create function DM_pAddDocMigrated(filename varchar, datemigrated timestamp, migratedfrom varchar)
returns void language sql as
$$ insert into dm_migrateddocument (filename, datemigrated, migratedfrom) values ($1, $2, $3) $$;

create function DM_pAddDocMigratedException(filename varchar, datemigrated timestamp, errortext varchar,
    migratedfrom varchar) returns void language sql as
$$ insert into dm_migratedexception (filename, datemigrated, errortext, migratedfrom) values ($1, $2, $3, $4) $$;

create function DM_pGetVPMDocDescription(filename varchar) returns varchar language sql stable as
$$ select d.description from vpmdocument d where d.filename = $1 order by d.vpmdocumentid limit 1 $$;

create function DM_pDocMigrateGetStatistic(datemigrated timestamp, inout successcount int default null,
    inout failcount int default null) language sql stable as
$$ select (select count(*) from dm_migrateddocument m where m.datemigrated = $1::timestamp(3)),
          (select count(*) from dm_migratedexception e where e.datemigrated = $1::timestamp(3)) $$;

------------------------------------------------------------------------------------------------
-- Document lists
------------------------------------------------------------------------------------------------
-- The values of one extra field of a document, comma separated.
create function dm_docextravalue(p_documentid int, p_extrafieldid int) returns varchar language sql stable as
$$ select string_agg(coalesce(cv.categoryvalue, x.extravalue), ', ' order by x.documentextravalueid)::varchar
     from dm_documentextravalue x
     left join dm_extrafieldcategoryvalue cv on cv.categoryvalueid = x.categoryvalueid
    where x.documentid = p_documentid and x.extrafieldid = p_extrafieldid $$;

-- The documents of a contact (and of its related contacts), or of an assignment, that the employee may read.
create function DM_pGetContactDocuments(contactid int, assignmentid int, extrafieldviewid int, includearchived boolean,
    createdupto varchar, incassociatecontactdoc boolean, employeeid int, seldocumentid int, seldocverid int,
    documenttitle varchar, author varchar, assignmentcode varchar, client varchar, includeextrafields boolean)
returns table("DocumentID" int, "ReferenceNo" varchar, "Client" varchar, "Document Title" varchar, "Author" varchar,
              "Assignment Code" varchar, "Client Partner" varchar, "Client Dept" varchar, "Client Office" varchar,
              "Client Company" varchar, "Status" varchar, "ApplicationTypeName" varchar,
              "AssignmentNameRight" varchar, "ClientSupplierCode" varchar, "DocumentTypeDescription" varchar,
              "Version" int, "CheckedOutBy" int, "CheckedOutByName" varchar, "CheckedOutTime" timestamp(3),
              "CheckedOutMachine" varchar, "CheckedOutLocation" varchar, "FileNoteHeaderId" int,
              "FileNoteHeaderSubject" varchar, "CreatedByName" varchar, "CreatedById" int, "DateCreated" timestamp(3),
              "ContactID" int, "LinkStatus" int, "Standard" varchar, "Sent" int, "SentDate" timestamp(3),
              "IsApprovalRequired" int, "IsSourceOutbound" varchar, "FilingCabinetId" int,
              "FilingCabinetName" varchar, "IsArchived" int, "AssignmentId" int, "AuthorID" int,
              "DateModified" timestamp(3), "ModifiedBy" int, "ModifiedByName" varchar, "Sent_Status" varchar,
              "IsApprovalRequired_Status" varchar, "RelationshipType" varchar, "PortalFileId" uuid,
              "PublishedOnline" boolean, "PublishedOnlineStatus" varchar, "AnyVersionPublishedOnline" boolean,
              "OnlineStoreFileId" uuid, "OnlineStoreFileCategory" varchar, "OnlineStoreFileDeleted" boolean,
              "ExtraValue_1" varchar,
              "ExtraValue_2" varchar,
              "ExtraValue_3" varchar,
              "ExtraValue_4" varchar,
              "ExtraValue_5" varchar,
              "ExtraValue_6" varchar,
              "ExtraValue_7" varchar,
              "ExtraValue_8" varchar,
              "ExtraValue_9" varchar,
              "ExtraValue_10" varchar,
              "ExtraValue_11" varchar,
              "ExtraValue_12" varchar,
              "ExtraValue_13" varchar,
              "ExtraValue_14" varchar,
              "ExtraValue_15" varchar,
              "ExtraValue_16" varchar,
              "ExtraValue_17" varchar,
              "ExtraValue_18" varchar,
              "ExtraValue_19" varchar,
              "ExtraValue_20" varchar,
              "ExtraValue_21" varchar,
              "ExtraValue_22" varchar,
              "ExtraValue_23" varchar,
              "ExtraValue_24" varchar,
              "ExtraValue_25" varchar,
              "ExtraValue_26" varchar,
              "ExtraValue_27" varchar,
              "ExtraValue_28" varchar,
              "ExtraValue_29" varchar,
              "ExtraValue_30" varchar)
language sql stable as
$$
with contacts as (
    select $1 as contactid, null::varchar as relationshiptype
    union
    select cr.relatedcontact, r.relationship from contactrelationship cr
      join relationship r on r.relationshipid = cr.relationshipid
     where $6 and cr.contactid = $1
    union
    select cr.contactid, r.relationshipi from contactrelationship cr
      join relationship r on r.relationshipid = cr.relationshipid
     where $6 and cr.relatedcontact = $1
)
select v.documentid, v.referenceno, v.contactname, v.title, v.authorname, v.assignmentcode, v.clientpartner,
       v.clientdept, v.clientoffice, v.clientcompany, v.status, v.applicationtypename, v.assignmentname,
       v.clientcode, v.documenttypedescription, v.versionid, v.checkedoutby, v.checkedoutbyname, v.checkedouttime,
       v.checkedoutmachine, v.checkedoutlocation, v.filenoteheaderid, v.filenoteheadersubject, v.createdbyname,
       v.createdby, v.datecreated, v.contactid, case when v.islinked then 1 else 0 end, v.standardname,
       case when v.sent then 1 else 0 end, v.sentdate, case when v.isapprovalrequired then 1 else 0 end,
       case when v.issourceoutbound then 'Yes' else 'No' end, v.filingcabinetid, v.filingcabinetname,
       case when v.isarchived then 1 else 0 end, v.assignmentid, v.author, v.datemodified, v.modifiedby,
       v.modifiedbyname, case when v.sent then 'Yes' else 'No' end,
       case when v.isapprovalrequired then 'Yes' else 'No' end, ct.relationshiptype, v.portalfileid,
       v.publishedonline,
       case when v.onlinestorefiledeleted then 'Online File Deleted'
            when v.onlinestorefileid is not null and v.onlinestorefilecategory = 'signed' then 'Digitally Signed'
            when v.publishedonline then 'Current Version Published'
            when v.anyversionpublishedonline then 'Other Version Published'
            else '' end,
       v.anyversionpublishedonline, v.onlinestorefileid, v.onlinestorefilecategory, v.onlinestorefiledeleted,
       case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_1) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_2) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_3) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_4) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_5) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_6) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_7) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_8) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_9) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_10) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_11) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_12) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_13) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_14) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_15) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_16) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_17) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_18) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_19) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_20) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_21) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_22) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_23) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_24) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_25) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_26) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_27) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_28) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_29) end,
           case when $14 then dm_docextravalue(v.documentid, fv.extrafieldid_30) end
  from dm_vdocumentversion v
  left join contacts ct on ct.contactid = v.contactid
  left join dm_extrafieldview fv on fv.extrafieldviewid = $3
 where not v.istrashed and not v.versiontrashed
   and (case when coalesce($8, 0) > 0
             then v.documentid = $8 and v.versionid = case when coalesce($9, 0) > 0 then $9 else v.currentversion end
             else v.versionid = v.currentversion
                  and ct.contactid is not null
                  and ($2 is null or v.assignmentid = $2)
                  and (coalesce($4, false) or not v.isarchived)
                  and (coalesce($5, '') = '' or coalesce(v.datemodified, v.datecreated) >= to_date($5, 'DD/MM/YYYY'))
                  and (coalesce($10, '') = '' or v.title ilike '%' || $10 || '%')
                  and (coalesce($11, '') = '' or v.authorname ilike '%' || $11 || '%')
                  and (coalesce($12, '') = '' or v.assignmentcode ilike '%' || $12 || '%')
                  and (coalesce($13, '') = '' or v.clientcode ilike '%' || $13 || '%' or v.contactname ilike '%' || $13 || '%')
        end)
   and ($7 is null or ((select r.canread from dm_docrights($7, v.documentid) r) and dm_contactvisible($7, v.contactid)))
 order by v.datecreated desc, v.documentid desc
$$;

-- The document versions checked out by an employee.
create function DM_pGetDocListCheckedOutBy(employeeid int)
returns table("DocumentId" int, "Title" varchar, "FilingCabinetId" int, "Version" int, "AuthorId" int,
              "AuthorName" varchar, "DateCreated" timestamp(3), "CreatedById" int, "CreatedByName" varchar,
              "ApplicationTypeName" varchar, "ContactName" varchar, "ContactId" int, "AssignmentId" int,
              "AssignmentName" varchar, "AssignmentCode" varchar, "ReferenceNo" varchar, "CheckedOutBy" int,
              "CheckedOutByName" varchar, "CheckedOutTime" timestamp(3), "CheckedOutLocation" varchar,
              "CheckedOutMachine" varchar)
language sql stable as
$$ select v.documentid, v.title, v.filingcabinetid, v.versionid, v.author, v.authorname, v.datecreated, v.createdby,
          v.createdbyname, v.applicationtypename, v.contactname, v.contactid, v.assignmentid, v.assignmentname,
          v.assignmentcode, v.referenceno, v.checkedoutby, v.checkedoutbyname, v.checkedouttime,
          v.checkedoutlocation, v.checkedoutmachine
     from dm_vdocumentversion v
    where v.checkedoutby = $1
    order by v.checkedouttime desc $$;

-- The view (Table: its extra field ids) and the names of its extra fields (Table1). With
-- issystemdefaultview the system default view (no employee) is returned.
create function DM_pGetExtraFieldView(issystemdefaultview boolean, extrafieldviewid int) returns setof refcursor
language plpgsql as
$$
declare c0 refcursor; c1 refcursor; viewid int;
begin
    if $1 then
        select min(w.extrafieldviewid) into viewid from dm_extrafieldview w where w.employeeid is null;
    else
        viewid := $2;
    end if;
    open c0 for
        select w.extrafieldviewid as "ExtraFieldViewId", w.employeeid as "EmployeeId", w.viewname as "ViewName",
               w.extrafieldid_1 as "ExtraFieldId_1", w.extrafieldid_2 as "ExtraFieldId_2", w.extrafieldid_3 as "ExtraFieldId_3", w.extrafieldid_4 as "ExtraFieldId_4", w.extrafieldid_5 as "ExtraFieldId_5", w.extrafieldid_6 as "ExtraFieldId_6", w.extrafieldid_7 as "ExtraFieldId_7", w.extrafieldid_8 as "ExtraFieldId_8", w.extrafieldid_9 as "ExtraFieldId_9", w.extrafieldid_10 as "ExtraFieldId_10", w.extrafieldid_11 as "ExtraFieldId_11", w.extrafieldid_12 as "ExtraFieldId_12", w.extrafieldid_13 as "ExtraFieldId_13", w.extrafieldid_14 as "ExtraFieldId_14", w.extrafieldid_15 as "ExtraFieldId_15", w.extrafieldid_16 as "ExtraFieldId_16", w.extrafieldid_17 as "ExtraFieldId_17", w.extrafieldid_18 as "ExtraFieldId_18", w.extrafieldid_19 as "ExtraFieldId_19", w.extrafieldid_20 as "ExtraFieldId_20", w.extrafieldid_21 as "ExtraFieldId_21", w.extrafieldid_22 as "ExtraFieldId_22", w.extrafieldid_23 as "ExtraFieldId_23", w.extrafieldid_24 as "ExtraFieldId_24", w.extrafieldid_25 as "ExtraFieldId_25", w.extrafieldid_26 as "ExtraFieldId_26", w.extrafieldid_27 as "ExtraFieldId_27", w.extrafieldid_28 as "ExtraFieldId_28", w.extrafieldid_29 as "ExtraFieldId_29", w.extrafieldid_30 as "ExtraFieldId_30"
          from dm_extrafieldview w where w.extrafieldviewid = viewid;
    return next c0;
    open c1 for
        select f.extrafieldid as "ExtraFieldId", f.fieldname as "FieldName" from dm_extrafield f
         where f.extrafieldid in (select unnest(array[w.extrafieldid_1, w.extrafieldid_2, w.extrafieldid_3, w.extrafieldid_4, w.extrafieldid_5, w.extrafieldid_6, w.extrafieldid_7, w.extrafieldid_8, w.extrafieldid_9, w.extrafieldid_10, w.extrafieldid_11, w.extrafieldid_12, w.extrafieldid_13, w.extrafieldid_14, w.extrafieldid_15, w.extrafieldid_16, w.extrafieldid_17, w.extrafieldid_18, w.extrafieldid_19, w.extrafieldid_20, w.extrafieldid_21, w.extrafieldid_22, w.extrafieldid_23, w.extrafieldid_24, w.extrafieldid_25, w.extrafieldid_26, w.extrafieldid_27, w.extrafieldid_28, w.extrafieldid_29, w.extrafieldid_30]) from dm_extrafieldview w where w.extrafieldviewid = viewid)
         order by f.fieldname;
    return next c1;
end
$$;

-- Sets a view's name and extra fields; a view id that does not exist adds the view.
create function DM_pUpdateExtraFieldView(extrafieldviewid int, employeeid int, viewname varchar,
    extrafieldid_1 int default null, extrafieldid_2 int default null, extrafieldid_3 int default null, extrafieldid_4 int default null, extrafieldid_5 int default null, extrafieldid_6 int default null, extrafieldid_7 int default null, extrafieldid_8 int default null, extrafieldid_9 int default null, extrafieldid_10 int default null, extrafieldid_11 int default null, extrafieldid_12 int default null, extrafieldid_13 int default null, extrafieldid_14 int default null, extrafieldid_15 int default null, extrafieldid_16 int default null, extrafieldid_17 int default null, extrafieldid_18 int default null, extrafieldid_19 int default null, extrafieldid_20 int default null, extrafieldid_21 int default null, extrafieldid_22 int default null, extrafieldid_23 int default null, extrafieldid_24 int default null, extrafieldid_25 int default null, extrafieldid_26 int default null, extrafieldid_27 int default null, extrafieldid_28 int default null, extrafieldid_29 int default null, extrafieldid_30 int default null) returns void language plpgsql as
$$
begin
    update dm_extrafieldview w
       set employeeid = $2, viewname = $3,
               extrafieldid_1 = $4,
               extrafieldid_2 = $5,
               extrafieldid_3 = $6,
               extrafieldid_4 = $7,
               extrafieldid_5 = $8,
               extrafieldid_6 = $9,
               extrafieldid_7 = $10,
               extrafieldid_8 = $11,
               extrafieldid_9 = $12,
               extrafieldid_10 = $13,
               extrafieldid_11 = $14,
               extrafieldid_12 = $15,
               extrafieldid_13 = $16,
               extrafieldid_14 = $17,
               extrafieldid_15 = $18,
               extrafieldid_16 = $19,
               extrafieldid_17 = $20,
               extrafieldid_18 = $21,
               extrafieldid_19 = $22,
               extrafieldid_20 = $23,
               extrafieldid_21 = $24,
               extrafieldid_22 = $25,
               extrafieldid_23 = $26,
               extrafieldid_24 = $27,
               extrafieldid_25 = $28,
               extrafieldid_26 = $29,
               extrafieldid_27 = $30,
               extrafieldid_28 = $31,
               extrafieldid_29 = $32,
               extrafieldid_30 = $33
     where w.extrafieldviewid = $1;
    if not found then
        insert into dm_extrafieldview (employeeid, viewname, extrafieldid_1, extrafieldid_2, extrafieldid_3, extrafieldid_4, extrafieldid_5, extrafieldid_6, extrafieldid_7, extrafieldid_8, extrafieldid_9, extrafieldid_10, extrafieldid_11, extrafieldid_12, extrafieldid_13, extrafieldid_14, extrafieldid_15, extrafieldid_16, extrafieldid_17, extrafieldid_18, extrafieldid_19, extrafieldid_20, extrafieldid_21, extrafieldid_22, extrafieldid_23, extrafieldid_24, extrafieldid_25, extrafieldid_26, extrafieldid_27, extrafieldid_28, extrafieldid_29, extrafieldid_30)
        values ($2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, $33);
    end if;
end
$$;

-- Approval and recent-use lists of an employee. mode: W my documents awaiting approval,
-- A documents awaiting my approval, O my outstanding documents, R my documents sent back for
-- rework, D my draft emails, U the documents I used most recently (from the audit trail).
create function DM_pGetCurrentDocApproveInfoByUser(mode varchar, employeeid int, includefilenote boolean,
    rowcounttoshow int, editfilter boolean, createdfilter boolean, newversionfilter boolean,
    checkedinreplacefilter boolean, checkedinnewverfilter boolean, checkedinnewdocfilter boolean,
    trashedfilter boolean, viewedfilter boolean, otherfilter boolean, filteremployee boolean)
returns setof dm_approvalrow language plpgsql stable as
$$
declare m char(1) := upper(left($1, 1)); emp int := $2;
begin
    if m = 'U' then
        return query
        select (dm_approvalrow(a, t.lastused)).*
          from (select x.documentid, max(x.datechanged) as lastused
                  from dm_audittrail x join dm_audittype at on at.audittypeid = x.audittypeid
                 where (not coalesce($14, true) or x.changedby = emp)
                   and ((coalesce($5, false) and at.activity = 'Edit')
                     or (coalesce($6, false) and at.activity = 'Create')
                     or (coalesce($7, false) and at.activity = 'New Version')
                     or (coalesce($8, false) and at.activity = 'Check In - Replace orginal document')
                     or (coalesce($9, false) and at.activity = 'Check In - Create a new version')
                     or (coalesce($10, false) and at.activity = 'Check In - Create a new document')
                     or (coalesce($11, false) and at.activity = 'Soft Delete')
                     or (coalesce($12, false) and at.activity = 'View')
                     or (coalesce($13, false) and at.activity not in ('Edit', 'Create', 'New Version',
                            'Check In - Replace orginal document', 'Check In - Create a new version',
                            'Check In - Create a new document', 'Soft Delete', 'View')))
                 group by x.documentid) t
          join dm_vapproval a on a.documentid = t.documentid
         where coalesce($11, false) or not a.istrashed
         order by t.lastused desc
         limit case when coalesce($4, 0) > 0 then $4 end;
        return;
    end if;

    return query
    select (dm_approvalrow(a, null)).*
      from dm_vapproval a
     where not a.istrashed
       and case m
             when 'W' then a.requestedbyid = emp and upper(a.status) = 'AWAITING APPROVAL'
             when 'A' then a.approverid = emp and upper(a.status) = 'AWAITING APPROVAL'
             when 'R' then coalesce(a.requestedbyid, a.author) = emp and upper(a.status) = 'REWORK'
             when 'O' then (a.author = emp or a.createdby = emp)
                           and upper(coalesce(a.status, '')) not in ('COMPLETE', 'APPROVED')
                           and (coalesce($3, false) or a.filenoteheaderid is null)
             when 'D' then a.createdby = emp and not a.sent and upper(a.applicationtypename) = 'OUTLOOK'
             else false
           end
     order by a.datecreated desc;
end
$$;

-- Every document whose current version is not complete or approved.
create function DM_pGetAllOutstandingDocList() returns setof dm_approvalrow language sql stable as
$$ select (dm_approvalrow(a, null)).* from dm_vapproval a
    where not a.istrashed and upper(coalesce(a.status, '')) not in ('COMPLETE', 'APPROVED')
    order by a.datecreated desc $$;

------------------------------------------------------------------------------------------------
-- Typed data set loaders and savers
------------------------------------------------------------------------------------------------
create function DM_pGetAllApplicationExtension() returns table("ApplicationId" int, "FileExtension" varchar)
language sql stable as
$$ select e.applicationid, e.fileextension from dm_applicationfileext e order by e.applicationid, e.fileextension $$;

create function DM_pGetApplicationDetail(applicationid int)
returns table("ApplicationID" int, "Application" varchar, "DefaultOpenMode" char(1)) language sql stable as
$$ select a.applicationid, a.application, a.defaultopenmode from dm_application a where a.applicationid = $1 $$;

create function DM_pGetDocTypeApplicationId(documenttypeid int) returns int language sql stable as
$$ select t.applicationid from dm_documenttype t where t.documenttypeid = $1 $$;

create function DM_pGetApplicationList()
returns table("ApplicationID" int, "Application" varchar, "DefaultOpenMode" char(1), "DefaultDocumentTypeId" int)
language sql stable as
$$ select a.applicationid, a.application, a.defaultopenmode, a.defaultdocumenttypeid from dm_application a
    order by a.application $$;

create function DM_pUpdateApplicationDefault(applicationid int, defaultopenmode varchar, defaultdocumenttypeid int)
returns void language sql as
$$ update dm_application a set defaultopenmode = coalesce(left($2, 1), a.defaultopenmode), defaultdocumenttypeid = $3
    where a.applicationid = $1 $$;

-- Document types with the application each opens in.
create function DM_pGetDocTypeApplication()
returns table("DocumentTypeId" int, "ApplicationID" int, "DMVisible" boolean, "DocumentTypeName" varchar,
              "Application" varchar, "DefaultDocumentTypeName" varchar, "DefaultDocumentTypeId" int)
language sql stable as
$$ select t.documenttypeid, t.applicationid, t.dmvisible, coalesce(t.name, t.description), a.application,
          coalesce(dt.name, dt.description, t.name, t.description), coalesce(a.defaultdocumenttypeid, t.documenttypeid)
     from dm_documenttype t
     join dm_application a on a.applicationid = t.applicationid
     left join dm_documenttype dt on dt.documenttypeid = a.defaultdocumenttypeid
    order by t.sortorder, t.description $$;

create function DM_pUpdateDocTypeApplication(documenttypeid int, applicationid int, dmvisible boolean)
returns void language sql as
$$ update dm_documenttype t set applicationid = $2, dmvisible = coalesce($3, true) where t.documenttypeid = $1 $$;

create function DM_pDeleteDocTypeApplication(documenttypeid int) returns void language sql as
$$ update dm_application a set defaultdocumenttypeid = null where a.defaultdocumenttypeid = $1;
   update dm_documenttype t set applicationid = null where t.documenttypeid = $1 $$;

create function DM_pGetDocumentTypes()
returns table("id" int, "vc_description" varchar, "vc_name" varchar, "vc_code" varchar, "b_active" boolean,
              "i_order" int, "i_source" int)
language sql stable as
$$ select t.documenttypeid, t.description, coalesce(t.name, t.description), t.code, t.isactive, t.sortorder, t.source
     from dm_documenttype t order by t.sortorder, t.description $$;

create function DM_pAddDocumentType(description varchar, name varchar, isactive boolean, inout documenttypeid int default null)
language sql as
$$ insert into dm_documenttype (description, name, isactive, sortorder, source)
   values ($1, $2, coalesce($3, true), (select coalesce(max(t.sortorder), 0) + 1 from dm_documenttype t), 2)
   returning dm_documenttype.documenttypeid $$;

create function DM_pUpdateDocumentType(documenttypeid int, description varchar, name varchar, code varchar,
    isactive boolean) returns void language sql as
$$ update dm_documenttype t set description = $2, name = $3, code = $4, isactive = coalesce($5, true)
    where t.documenttypeid = $1 $$;

create function DM_pDeleteDocumentType(documenttypeid int) returns void language sql as
$$ update dm_application a set defaultdocumenttypeid = null where a.defaultdocumenttypeid = $1;
   delete from dm_documenttype t where t.documenttypeid = $1 $$;

-- Whether documents use the type (the intranet keeps no documents here).
create function DM_pConfirmDeleteDocumentType(documenttypeid int, inout inusebydm boolean default null,
    inout inusebyintranet boolean default null) language sql stable as
$$ select exists (select 1 from dm_document d where d.documenttypeid = $1), false $$;

-- mode: 0 all activities, 1 those enabled by default, 2 those currently enabled.
create function DM_pGetAuditTypeSettings(mode int)
returns table("AuditTypeId" int, "ActivityName" varchar, "ActivityType" varchar, "DefaultEnabled" boolean,
              "CustomEnabled" boolean)
language sql stable as
$$ select a.audittypeid, a.activity, a.activitytype, a.defaultenabled, a.customenabled from dm_audittype a
    where coalesce($1, 0) = 0 or ($1 = 1 and a.defaultenabled) or ($1 = 2 and a.customenabled)
    order by a.activity $$;

create function DM_pUpdateAuditTypeSetting(audittypeid int, customenabled boolean) returns void language sql as
$$ update dm_audittype a set customenabled = coalesce($2, false) where a.audittypeid = $1 $$;

create function DM_pGetEmployeeSettingValue(employeeid int, keyname varchar)
returns table("EmployeeId" int, "KeyName" varchar, "KeyValue" text, "KeyComment" text, "KeyHidden" boolean)
language sql stable as
$$ select s.employeeid, s.keyname, s.keyvalue, s.keycomment, s.keyhidden from dm_employeesetting s
    where s.employeeid = $1 and s.keyname = $2 $$;

create function DM_pSetEmployeeSettingValue(employeeid int, keyname varchar, keyvalue text, keycomment text,
    keyhidden boolean) returns void language sql as
$$ insert into dm_employeesetting (employeeid, keyname, keyvalue, keycomment, keyhidden)
   values ($1, $2, $3, $4, coalesce($5, false))
   on conflict (employeeid, keyname) do update
      set keyvalue = excluded.keyvalue, keycomment = coalesce(excluded.keycomment, dm_employeesetting.keycomment),
          keyhidden = excluded.keyhidden $$;

create function DM_pGetAllExtraField() returns table("ExtraFieldId" int, "FieldName" varchar) language sql stable as
$$ select f.extrafieldid, f.fieldname from dm_extrafield f where f.isactive order by f.fieldname $$;

create function DM_pGetAllFilingCabinets(includearchived boolean, includeinactive boolean)
returns table("FilingCabinetId" int, "Name" varchar, "IsArchived" boolean, "IsActive" boolean) language sql stable as
$$ select f.filingcabinetid, f.filingcabinetname, f.isarchived, f.isactive from dm_filingcabinet f
    where (coalesce($1, false) or not f.isarchived) and (coalesce($2, false) or f.isactive)
    order by f.filingcabinetname $$;

-- The cabinets the employee may read.
create function DM_pGetEmployeeFilingCabinetList(employeeid int, includearchived boolean, includeinactive boolean)
returns table("FilingCabinetId" int, "Name" varchar, "IsArchived" boolean, "IsActive" boolean) language sql stable as
$$ select f.filingcabinetid, f.filingcabinetname, f.isarchived, f.isactive from dm_filingcabinet f
    where (coalesce($2, false) or not f.isarchived) and (coalesce($3, false) or f.isactive)
      and (select r.canread from dm_fcrights($1, f.filingcabinetid) r)
    order by f.filingcabinetname $$;

-- The cabinet (Table, with the ids of its extra fields in ExtraFieldId_1..) and its security (Table1).
create function DM_pGetFilingCabinetDetail(filingcabinetid int) returns setof refcursor language plpgsql as
$$
declare c0 refcursor; c1 refcursor;
begin
    open c0 for
        select f.filingcabinetid as "FilingCabinetId", f.filingcabinetname as "FilingCabinetName",
               f.isarchived as "IsArchived", f.isactive as "IsActive", f.hasassignment as "HasAssignment",
               f.isassignmentmandatory as "IsAssignmentMandatory", x.*
          from dm_filingcabinet f
          cross join lateral (
              select max(case when x.rn = 1 then x.extrafieldid end), max(case when x.rn = 2 then x.extrafieldid end), max(case when x.rn = 3 then x.extrafieldid end), max(case when x.rn = 4 then x.extrafieldid end), max(case when x.rn = 5 then x.extrafieldid end), max(case when x.rn = 6 then x.extrafieldid end), max(case when x.rn = 7 then x.extrafieldid end), max(case when x.rn = 8 then x.extrafieldid end), max(case when x.rn = 9 then x.extrafieldid end), max(case when x.rn = 10 then x.extrafieldid end), max(case when x.rn = 11 then x.extrafieldid end), max(case when x.rn = 12 then x.extrafieldid end), max(case when x.rn = 13 then x.extrafieldid end), max(case when x.rn = 14 then x.extrafieldid end), max(case when x.rn = 15 then x.extrafieldid end), max(case when x.rn = 16 then x.extrafieldid end), max(case when x.rn = 17 then x.extrafieldid end), max(case when x.rn = 18 then x.extrafieldid end), max(case when x.rn = 19 then x.extrafieldid end), max(case when x.rn = 20 then x.extrafieldid end)
                from (select l.extrafieldid, row_number() over (order by l.fieldorder, l.extrafieldid) as rn
                        from dm_filingcabinetextrafield l where l.filingcabinetid = f.filingcabinetid) x
          ) x("ExtraFieldId_1", "ExtraFieldId_2", "ExtraFieldId_3", "ExtraFieldId_4", "ExtraFieldId_5", "ExtraFieldId_6", "ExtraFieldId_7", "ExtraFieldId_8", "ExtraFieldId_9", "ExtraFieldId_10", "ExtraFieldId_11", "ExtraFieldId_12", "ExtraFieldId_13", "ExtraFieldId_14", "ExtraFieldId_15", "ExtraFieldId_16", "ExtraFieldId_17", "ExtraFieldId_18", "ExtraFieldId_19", "ExtraFieldId_20")
         where f.filingcabinetid = $1;
    return next c0;
    open c1 for
        select s.securitygroupid as "SecurityGroupId", s.canread as "CanRead", s.canedit as "CanEdit",
               s.candelete as "CanDelete", s.canarchive as "CanArchive", s.cancreate as "CanCreate",
               g.name as "GroupName"
          from dm_filingcabinetsecurity s join securitygroup g on g.securitygroupid = s.securitygroupid
         where s.filingcabinetid = $1 order by g.name;
    return next c1;
end
$$;

create function DM_pGetFilingCabinetExtraFields(filingcabinetid int)
returns table("ExtraFieldID" int, "FieldName" varchar, "IsCategory" boolean, "DataTypeID" int, "DataType" varchar,
              "IsMandatory" boolean, "IsCategoryMultiValue" boolean, "DefaultValueStr" varchar, "DefaultValueId" int)
language sql stable as
$$ select f.extrafieldid, f.fieldname, f.iscategory, f.datatypeid, f.datatype, l.ismandatory,
          l.iscategorymultivalue, l.defaultvaluestr, l.defaultvalueid
     from dm_filingcabinetextrafield l join dm_extrafield f on f.extrafieldid = l.extrafieldid
    where l.filingcabinetid = $1 order by l.fieldorder, f.extrafieldid $$;

create function DM_pLinkExtraFieldToFilingCabinet(filingcabinetid int, extrafieldid int, ismandatory boolean,
    iscategorymultivalue boolean, defaultvaluestr varchar, defaultvalueid int) returns void language sql as
$$ insert into dm_filingcabinetextrafield (filingcabinetid, extrafieldid, fieldorder, ismandatory,
                                          iscategorymultivalue, defaultvaluestr, defaultvalueid)
   values ($1, $2, (select coalesce(max(l.fieldorder), 0) + 1 from dm_filingcabinetextrafield l where l.filingcabinetid = $1),
           coalesce($3, false), coalesce($4, false), $5, $6)
   on conflict (filingcabinetid, extrafieldid) do update
      set ismandatory = excluded.ismandatory, iscategorymultivalue = excluded.iscategorymultivalue,
          defaultvaluestr = excluded.defaultvaluestr, defaultvalueid = excluded.defaultvalueid $$;

create function DM_pUnLinkExtraFieldToFilingCabinet(filingcabinetid int, extrafieldid int) returns void language sql as
$$ delete from dm_filingcabinetextrafield l where l.filingcabinetid = $1 and l.extrafieldid = $2 $$;

-- Gives a document a category value (extravalueid is the category value's id).
create function DM_pLinkExtraValueToDocument(documentid int, extravalueid int) returns void language sql as
$$ insert into dm_documentextravalue (documentid, extrafieldid, categoryvalueid)
   select $1, cv.extrafieldid, cv.categoryvalueid from dm_extrafieldcategoryvalue cv where cv.categoryvalueid = $2 $$;

create function DM_pAddExtraValueToDocument(documentid int, extrafieldid int, extravalue varchar) returns void language sql as
$$ insert into dm_documentextravalue (documentid, extrafieldid, extravalue) values ($1, $2, $3) $$;

create function DM_pGetDocumentExtraValues(documentid int)
returns table("ExtraFieldId" int, "FieldName" varchar, "IsCategory" boolean, "ExtraValueId" int, "ExtraValue" varchar)
language sql stable as
$$ select x.extrafieldid, f.fieldname, f.iscategory, x.categoryvalueid, coalesce(cv.categoryvalue, x.extravalue)
     from dm_documentextravalue x
     join dm_extrafield f on f.extrafieldid = x.extrafieldid
     left join dm_extrafieldcategoryvalue cv on cv.categoryvalueid = x.categoryvalueid
    where x.documentid = $1 order by f.fieldname, x.documentextravalueid $$;

create function DM_pGetDocumentSecurity(documentid int)
returns table("SecurityGroupId" int, "CanRead" boolean, "CanEdit" boolean, "CanDelete" boolean, "CanArchive" boolean,
              "CanCreate" boolean, "GroupName" varchar)
language sql stable as
$$ select s.securitygroupid, s.canread, s.canedit, s.candelete, s.canarchive, s.cancreate, g.name
     from dm_documentsecurity s join securitygroup g on g.securitygroupid = s.securitygroupid
    where s.documentid = $1 order by g.name $$;

create function DM_pLinkSecurityGroupToDocument(documentid int, securitygroupid int, canread boolean, canedit boolean,
    candelete boolean, canarchive boolean, cancreate boolean) returns void language sql as
$$ insert into dm_documentsecurity (documentid, securitygroupid, canread, canedit, candelete, canarchive, cancreate)
   values ($1, $2, coalesce($3, false), coalesce($4, false), coalesce($5, false), coalesce($6, false), coalesce($7, false))
   on conflict (documentid, securitygroupid) do update
      set canread = excluded.canread, canedit = excluded.canedit, candelete = excluded.candelete,
          canarchive = excluded.canarchive, cancreate = excluded.cancreate $$;

-- The documents that link the given document (file notes, emails).
create function DM_pGetDocLinkedBy(documentid int)
returns table("DocumentId" int, "Title" varchar, "DocumentTypeName" varchar, "DateCreated" timestamp(3))
language sql stable as
$$ select d.documentid, d.title, coalesce(t.name, t.description), d.datecreated
     from dm_documentlink l join dm_document d on d.documentid = l.documentid
     left join dm_documenttype t on t.documenttypeid = d.documenttypeid
    where l.linkeddocumentid = $1 and not d.istrashed order by d.datecreated desc $$;

create function DM_pGetDocVersionInfo(documentid int, versionid int, includetrashed boolean)
returns table("DocumentId" int, "VersionId" int, "Sent" boolean, "SubPath" varchar, "FileName" varchar, "Author" int,
              "CreatedBy" int, "CreatedByName" varchar, "DateCreated" timestamp(3), "DateModified" timestamp(3),
              "ModifiedBy" int, "SentDate" timestamp(3), "CheckedOutBy" int, "CheckedOutLocation" varchar,
              "CheckedOutMachine" varchar, "CheckedOutTime" timestamp(3), "IsAutoCheckin" boolean,
              "SendViaPost" boolean, "IsApprovalRequired" boolean, "DocumentStatusId" int, "PortalFileId" uuid,
              "PublishedOnline" boolean, "OnlineStoreFileId" uuid, "OnlineStoreFileCategory" varchar,
              "OnlineStoreFileDeleted" boolean)
language sql stable as
$$ select v.documentid, v.versionid, v.sent, coalesce(v.subpath, ''), coalesce(v.filename, ''), v.author,
          v.createdby, coalesce(dm_employeename(v.createdby), ''), v.datecreated, v.datemodified, v.modifiedby, v.sentdate, v.checkedoutby,
          v.checkedoutlocation, v.checkedoutmachine, v.checkedouttime, v.isautocheckin, v.sendviapost,
          v.isapprovalrequired, v.documentstatusid, v.portalfileid, v.publishedonline, v.onlinestorefileid,
          v.onlinestorefilecategory, v.onlinestorefiledeleted
     from dm_documentversion v
    where v.documentid = $1 and v.versionid = $2 and (coalesce($3, false) or not v.istrashed) $$;

create function DM_pGetDocVersioning(documentid int)
returns table("VersionId" int, "IsCurrentVersion" boolean, "FileName" varchar, "DateCreated" timestamp(3),
              "CreatedByName" varchar, "DateModified" timestamp(3), "CheckedOutBy" int, "CheckedOutByName" varchar,
              "CheckedOutTime" timestamp(3), "CheckedOutMachine" varchar, "CheckedOutLocation" varchar,
              "PublishedOnline" boolean, "PortalFileId" uuid, "OnlineStoreFileId" uuid,
              "OnlineStoreFileCategory" varchar, "OnlineStoreFileDeleted" boolean, "CreatedBy" int, "Status" varchar)
language sql stable as
$$ select v.versionid, v.versionid = d.currentversion, v.filename, v.datecreated, dm_employeename(v.createdby),
          v.datemodified, v.checkedoutby, dm_employeename(v.checkedoutby), v.checkedouttime, v.checkedoutmachine,
          v.checkedoutlocation, v.publishedonline, v.portalfileid, v.onlinestorefileid, v.onlinestorefilecategory,
          v.onlinestorefiledeleted, v.createdby, s.description
     from dm_documentversion v join dm_document d on d.documentid = v.documentid
     left join dm_documentstatus s on s.documentstatusid = v.documentstatusid
    where v.documentid = $1 and not v.istrashed order by v.versionid desc $$;

-- Records an approval step of a document version: a null header starts an approval, a null
-- detail adds a step (the new current one), otherwise the detail is updated. The version takes
-- the step's status.
create function DM_pSetApprovalDetails(documentid int, versionid int, approvalheaderid int, approvaldetailid int,
    documentstatusid int, approvedbyid int, comment text, staffid int, priorityid int, duedate timestamp,
    subject varchar, createdbyid int, inout newapprovaldetailid int default null)
language plpgsql as
$$
declare headerid int := $3;
begin
    if headerid is null then
        select h.approvalheaderid into headerid from dm_approvalheader h where h.documentid = $1 and h.versionid = $2;
    end if;
    if headerid is null then
        insert into dm_approvalheader (documentid, versionid, createdby, datecreated)
        values ($1, $2, $12, localtimestamp) returning dm_approvalheader.approvalheaderid into headerid;
    end if;
    update dm_document d set approvalheaderid = headerid where d.documentid = $1;
    if $4 is null then
        update dm_approvaldetail a set iscurrent = false where a.approvalheaderid = headerid;
        insert into dm_approvaldetail (approvalheaderid, documentstatusid, approverid, requestedbyid, priorityid,
                                       duedate, subject, comment, iscurrent, createdby, datecreated)
        values (headerid, $5, $6, $8, $9, $10, $11, $7, true, $12, localtimestamp)
        returning dm_approvaldetail.approvaldetailid into newapprovaldetailid;
    else
        update dm_approvaldetail a
           set documentstatusid = $5, approverid = $6, requestedbyid = $8, priorityid = $9, duedate = $10,
               subject = $11, comment = $7
         where a.approvaldetailid = $4;
        newapprovaldetailid := $4;
    end if;
    if $5 is not null then
        update dm_documentversion v set documentstatusid = $5 where v.documentid = $1 and v.versionid = $2;
    end if;
end
$$;

create function DM_pGetContactIdByName(lname varchar, fname varchar, name varchar, fullname varchar)
returns int language sql stable as
$$ select c.contactid from contact c
    where ($1 is null or upper(trim(c.lname)) = upper(trim($1)))
      and ($2 is null or upper(trim(c.fname)) = upper(trim($2)))
      and ($3 is null or upper(trim($3)) in (upper(trim(coalesce(c.fname || ' ', '') || coalesce(c.lname, ''))),
                                            upper(trim(c.mailingname)), upper(trim(c.fullname))))
      and ($4 is null or upper(trim(c.fullname)) = upper(trim($4)))
      and coalesce($1, $2, $3, $4) is not null
    order by c.contactid limit 1 $$;

------------------------------------------------------------------------------------------------
-- Migration
------------------------------------------------------------------------------------------------
create function DM_pGetDocMigratedExceptionList(datemigrated timestamp)
returns table("FileName" varchar, "ErrorText" varchar) language sql stable as
$$ select e.filename, e.errortext from dm_migratedexception e where e.datemigrated = $1::timestamp(3)
    order by e.filename $$;

create function DM_pGetMigrationMappingProfile(mapid int)
returns table("MapId" int, "MapName" varchar, "MapXML" text) language sql stable as
$$ select m.mapid, m.mapname, m.mapxml from dm_migrationmappingprofile m where m.mapid = $1 $$;

create function DM_pSetMigrationMappingProfile(mapid int, mapname varchar, mapxml text) returns void language plpgsql as
$$
begin
    update dm_migrationmappingprofile m set mapname = $2, mapxml = $3 where m.mapid = $1;
    if not found then
        insert into dm_migrationmappingprofile (mapid, mapname, mapxml)
        values (coalesce($1, nextval(pg_get_serial_sequence('dm_migrationmappingprofile', 'mapid'))), $2, $3);
    end if;
end
$$;

create function DM_pGetVPMAssignmentTypes() returns table("AssignmentTypeId" int, "AssignmentTypeName" varchar)
language sql stable as
$$ select t.assignmenttypeid, t.name from assignmenttype t order by t.name $$;

-- Central's assignment documents, to migrate.
create function DM_pDocMigrateGetAssignmentDocs()
returns table("FileName" varchar, "AssignmentId" int, "ContactId" int, "AssignmentTypeId" int, "Description" varchar)
language sql stable as
$$ select d.filename, a.assignmentid, c.contactid, a.assignmenttypeid, d.description
     from assignmentdocument d join assignment a on a.assignmentid = d.assignmentid
     join client c on c.clientid = a.clientid order by d.assignmentdocumentid $$;

-- Central's contact documents (VPM), to migrate; closed clients' only when asked.
create function DM_pDocMigrateGetCentralDBDocs(includeclosedcontacts boolean)
returns table("FileName" varchar, "ContactId" int, "Description" varchar) language sql stable as
$$ select d.filename, d.contactid, d.description from vpmdocument d
    where coalesce($1, false) or not exists (select 1 from client c where c.contactid = d.contactid and c.closed is not null)
    order by d.vpmdocumentid $$;

------------------------------------------------------------------------------------------------
-- Central lists
------------------------------------------------------------------------------------------------
create function GN_GetAddressTypes()
returns table("AddressTypeID" int, "AddressTypeDesc" varchar, "PrimaryAddressType" boolean, "Sort" int)
language sql stable as
$$ select t.addresstypeid, t.description, t.isprimary, t.sort from addresstype t order by t.sort, t.description $$;

create function GN_GetExtraFieldNames(grouptypeid int) returns table("ExtraFieldId" int, "FieldName" varchar)
language sql stable as
$$ select f.extrafieldid, f.fieldname from extrafieldname f where f.grouptypeid = $1 order by f.fieldname $$;

create function GN_GetResponsibilityTypes() returns table("ResponsibilityTypeId" int, "Description" varchar)
language sql stable as
$$ select t.responsibilitytypeid, t.description from responsibilitytype t order by t.description $$;

------------------------------------------------------------------------------------------------
-- Plug-in lists and journals
------------------------------------------------------------------------------------------------
-- Every checked out document version, with the client of its contact.
create function DM_pGetDocListCheckedOutAll()
returns table("DocumentId" int, "Version" int, "Title" varchar, "ReferenceNo" varchar, "FilingCabinetId" int,
              "AuthorId" int, "AuthorName" varchar, "DateCreated" timestamp(3), "CreatedById" int,
              "CreatedByName" varchar, "ApplicationTypeName" varchar, "ContactId" int, "ContactName" varchar,
              "AssignmentId" int, "AssignmentCode" varchar, "AssignmentName" varchar, "CheckedOutBy" int,
              "CheckedOutByName" varchar, "CheckedOutTime" timestamp(3), "CheckedOutLocation" varchar,
              "CheckedOutMachine" varchar, "ClientPartner" varchar, "ClientDept" varchar, "ClientOffice" varchar,
              "ClientCompany" varchar)
language sql stable as
$$ select v.documentid, v.versionid, v.title, v.referenceno, v.filingcabinetid, coalesce(v.author, 0), v.authorname,
          v.datecreated, coalesce(v.createdby, 0), v.createdbyname, v.applicationtypename, v.contactid, v.contactname,
          v.assignmentid, v.assignmentcode, v.assignmentname, v.checkedoutby, v.checkedoutbyname, v.checkedouttime,
          v.checkedoutlocation, v.checkedoutmachine, v.clientpartner, v.clientdept, v.clientoffice, v.clientcompany
     from dm_vdocumentversion v
    where v.checkedoutby is not null and not v.istrashed
    order by v.checkedouttime desc $$;

-- The employees who are authors of documents.
create function DM_pGetAllAuthor() returns table("EmployeeID" int, "Author" varchar) language sql stable as
$$ select e.employeeid, coalesce(c.fullname, e.employeecode) from employee e join contact c on c.contactid = e.contactid
    where exists (select 1 from dm_documentversion v where v.author = e.employeeid)
    order by 2 $$;

-- Mail centre lists of the current versions the employee may read. mode: D awaiting dispatch (to be
-- sent by post, complete or approved, not sent), S sent between the dates, U not sent and created
-- between the dates (the dates are days, both included).
create function DM_pGetMailCentreDocuments(mode varchar, employeeid int, datefrom timestamp, dateto timestamp)
returns table("DocumentId" int, "VersionId" int, "ReferenceNo" varchar, "Title" varchar, "ContactId" int,
              "ContactName" varchar, "ApplicationTypeName" varchar, "LinkStatus" boolean, "DocumentStatusId" int,
              "Status" varchar, "CheckedOutBy" int, "CheckedOutByName" varchar, "Sent" boolean,
              "SentDate" timestamp(3), "Author" int, "AuthorName" varchar, "IsApprovalRequired" boolean,
              "SendViaPost" boolean, "RequestedById" int, "RequestedByName" varchar, "ApproverId" int,
              "ApproverName" varchar, "Subject" varchar, "DueDate" timestamp(3), "PriorityId" int, "Priority" varchar,
              "AssignmentId" int, "Assignmentcode" varchar, "AssignmentName" varchar, "DateCreated" timestamp(3),
              "CreatedBy" int, "CreatedByName" varchar, "ClientPartner" varchar, "ClientDept" varchar,
              "ClientOffice" varchar, "ClientCompany" varchar)
language sql stable as
$$ select a.documentid, a.versionid, a.referenceno, a.title, a.contactid, a.contactname, a.applicationtypename,
          coalesce(a.islinked, false), a.documentstatusid, a.status, a.checkedoutby, a.checkedoutbyname, a.sent,
          v.sentdate, a.author, a.authorname, a.isapprovalrequired, a.sendviapost, a.requestedbyid, a.requestedbyname,
          a.approverid, a.approvername, a.subject, a.duedate, a.priorityid, a.priority, a.assignmentid,
          a.assignmentcode, a.assignmentname, a.datecreated, a.createdby, a.createdbyname, a.clientpartner,
          a.clientdept, a.clientoffice, a.clientcompany
     from dm_vapproval a
     join dm_documentversion v on v.documentid = a.documentid and v.versionid = a.versionid
    where not a.istrashed
      and case upper(left($1, 1))
            when 'D' then a.sendviapost and not a.sent and upper(coalesce(a.status, '')) in ('COMPLETE', 'APPROVED')
            when 'S' then a.sent and v.sentdate >= $3::date and v.sentdate < $4::date + 1
            when 'U' then not a.sent and a.datecreated >= $3::date and a.datecreated < $4::date + 1
            else false
          end
      and (select r.canread from dm_docrights($2, a.documentid) r)
    order by coalesce(v.sentdate, a.datecreated) desc $$;

create function DM_pGetSecurityGroups()
returns table("SecurityGroupId" int, "Name" varchar, "Description" varchar, "SuperUser" boolean)
language sql stable as
$$ select g.securitygroupid, g.name, null::varchar, g.isadministrator from securitygroup g order by g.name $$;

create function DM_pGetExtraFieldValues(extrafieldid int)
returns table("ExtraValueID" int, "ExtraFieldID" int, "Value" varchar) language sql stable as
$$ select cv.categoryvalueid, cv.extrafieldid, cv.categoryvalue from dm_extrafieldcategoryvalue cv
    where cv.extrafieldid = $1 and cv.isactive order by cv.categoryvalue $$;

-- The extra fields with their data type; mandatory and defaults belong to a cabinet's link, not the field.
create function DM_pGetAllExtraFieldInfo()
returns table("ExtraFieldID" int, "FieldName" varchar, "ExtraDataTypeID" int, "DataType" varchar, "IsCategory" boolean,
              "IsMandatory" boolean, "IsCategoryMultiValue" boolean, "DefaultValueStr" varchar, "DefaultValueId" int)
language sql stable as
$$ select f.extrafieldid, f.fieldname, f.datatypeid, f.datatype, f.iscategory, null::boolean, f.ismultiselect,
          null::varchar, null::int
     from dm_extrafield f where f.isactive order by f.fieldname $$;

-- A file note header with its document and the status of the document's current version.
create function DM_pGetFileNote(filenoteheaderid int, includedetails boolean)
returns table("FileNoteHeaderId" int, "DocumentId" int, "VersionId" int, "Subject" varchar, "Details" text,
              "RtfDetails" text, "AttachmentList" text, "CreatedBy" int, "CreatedByName" varchar,
              "DateCreated" timestamp(3), "DocumentStatusId" int)
language sql stable as
$$ select h.filenoteheaderid, d.documentid, d.currentversion, h.subject,
          case when $2 then h.details end, case when $2 then h.rtfdetails end, h.attachmentlist,
          h.createdby, dm_employeename(h.createdby), h.datecreated, v.documentstatusid
     from filenoteheader h
     left join dm_document d on d.filenoteheaderid = h.filenoteheaderid
     left join dm_documentversion v on v.documentid = d.documentid and v.versionid = d.currentversion
    where h.filenoteheaderid = $1 $$;

create function DM_pGetMigrationHistory(datemigrated timestamp)
returns table("DateMigrated" timestamp(3), "SetupInformation" text, "Status" varchar, "NumDocMigrated" int,
              "NumDocFail" int, "OtherInformation" text)
language sql stable as
$$ select h.datemigrated, h.migrationoptions, h.status, h.numdocmigrated, h.numdocfail, h.otherinformation
     from dm_migrationhistory h where h.datemigrated = $1::timestamp(3) order by h.migrationhistoryid $$;

create function DM_pAddMigrationHistory(datemigrated timestamp, setupinformation text, status varchar,
    numdocmigrated int, numdocfail int, otherinformation text) returns void language sql as
$$ insert into dm_migrationhistory (datemigrated, migrationoptions, status, numdocmigrated, numdocfail, otherinformation)
   values ($1, $2, $3, coalesce($4, 0), coalesce($5, 0), $6) $$;

create function DM_pUpdateMigrationHistory(datemigrated timestamp, status varchar, numdocmigrated int, numdocfail int,
    otherinformation text) returns void language sql as
$$ update dm_migrationhistory h
      set status = $2, numdocmigrated = coalesce($3, 0), numdocfail = coalesce($4, 0), otherinformation = $5,
          datefinished = localtimestamp
    where h.datemigrated = $1::timestamp(3) $$;

-- Saves an edited file note: its subject (also its document's title), body and ";" list of linked items.
create function DM_pUpdateFileNote(filenoteheaderid int, subject varchar, details text, rtfdetails text,
    attachmentlist text) returns void language sql as
$$ update filenoteheader h set subject = $2, details = $3, rtfdetails = $4, attachmentlist = $5
    where h.filenoteheaderid = $1;
   update dm_document d set title = $2 where d.filenoteheaderid = $1 $$;
