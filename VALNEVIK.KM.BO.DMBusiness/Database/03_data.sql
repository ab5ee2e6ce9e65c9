-- The rows the code needs to work: configuration, statuses, applications, document types, audit
-- types, tasks and one DM administrator to log in as (employee 1, login "admin").
-- psql variables (set by load.sh): filestore, checkout, exportdir.

-- Central configuration
insert into configuration (keyname, keyvalue) values
    ('DMFileStore', :'filestore'),
    ('DMFileStoreType', 'FileSystem'),
    ('DMFileStoreServer', 'localhost'),
    ('DMFileStoreServerPort', '8080'),
    ('DMIndexingServicePort', '8081'),
    ('DMUseIndexingOptimize', '0'),
    ('DM_Laptop_FileStoreOverRide', '0'),
    ('DocumentTabViewMode', 'DocumentView'),
    ('DocumentCreationStartUpPath', ''),
    ('DocumentCreationClient', ''),
    ('DocumentCreationContact', ''),
    ('DocumentCreationAssignment', ''),
    ('PracticeOnlineFeatureEnabled', '1'),
    ('IntranetDocumentStoreLocation', :'intranet');

-- The intranet's one standard letter (its file, StandardLetter.docx, is copied into the intranet folder by load.sh).
insert into t_docs (vc_name, vc_filename) values ('Standard Letter', 'StandardLetter.docx');

insert into phonenumtype (phonenumtypeid, description, isemail, isprimaryemail) values
    (0, 'Phone', false, false),
    (1, 'Email', true, true);

-- Document Manager configuration
insert into dm_configuration (keyname, keyvalue, keycomment, keyhidden) values
    ('DM_SQL_VERSION', '300', 'Version of the DM database', true),
    ('DM_SQL_UPDATE_STATUS', 'Completed', 'Status of the last DM database update', true),
    ('DMCheckoutLocation', :'checkout', 'Practice default check-out location', false),
    ('DEFAULT_EXPORT_LOCATION', :'exportdir', 'Default export location', false),
    ('DM_PROFILE_ON_SEND', 'No', 'Profile emails when sent', false),
    ('DM_PROFILE_ON_SAVE', 'No', 'Profile documents when saved', false),
    ('DM_AUTO_LINK_SEND_EMAIL', 'No', 'Link sent emails automatically', false),
    ('DM_ALL_EMAIL_REQUIRE_APPROVED', 'No', 'Every email needs approval', false),
    ('EXTERNAL_EMAILS_REFERENCE', '', 'Reference put on external emails', false),
    ('DEFAULT_EMAIL_DOCTYPE', 'Email', 'Document type of profiled emails', false),
    ('EMAIL_REGISTERED_DOMAINS', '', 'The practice''s own email domains', false),
    ('DM_SEARCH_SQL_TIMEOUT', '30', 'Timeout of DM searches in seconds', false),
    ('DM_LATEST_FS_FOLDER', '', 'Save the name of the latest folder on the FS', true),
    ('DM_CURRENT_FILES_COUNT', '0', 'The number of files in the FS server'' last folder', true),
    ('DM_MAXIMUM_NUMBER_OF_FILES', '1000', 'Maximum number of files in one file store folder', true),
    ('DM_MAXIMUM_RETRY', '3', 'File store retries', true),
    ('DM_DELETE_LOG_FILE_AFTER_X_DAYS', '30', 'Days a log file is kept', false),
    ('DM_DOCUMENTS_DEFAULT_MONTHS', '12', 'Months of documents listed by default', false),
    ('DM_ShowReferenceNumberInMsExcelFooter', 'No', 'Reference number in Excel footers', false),
    ('DefaultEmailAttachmentType', 'Link', 'Attach documents to emails as Link or Attachment', false);

insert into dm_documentstatus (description, standardsubject) values
    ('In Progress', 'Document in progress'),
    ('Complete', 'Document complete'),
    ('Awaiting Approval', 'Document awaiting your approval'),
    ('Rework', 'Document requires rework'),
    ('Approved', 'Document approved');

insert into dm_priority (description) values ('Low'), ('Medium'), ('High');

insert into addresstype (description, isprimary, sort) values ('Postal', true, 1), ('Street', false, 2), ('Home', false, 3);
insert into responsibilitytype (description) values ('Partner'), ('Manager'), ('Team Member');

insert into dm_application (application, description, defaultopenmode) values
    ('WORD', 'Microsoft Word', 'E'),
    ('EXCEL', 'Microsoft Excel', 'E'),
    ('OUTLOOK', 'Microsoft Outlook', 'V'),
    ('VALNEVIK FILE NOTE', 'File Note', 'V'),
    ('POWERPOINT', 'Microsoft PowerPoint', 'E'),
    ('ADOBEREADER', 'Adobe Reader', 'V'),
    ('IMAGE', 'Image', 'V'),
    ('VISIO', 'Microsoft Visio', 'E'),
    ('MSPROJECT', 'Microsoft Project', 'E'),
    ('OTHER', 'Other', 'V');

insert into dm_applicationfileext (applicationid, fileextension)
select a.applicationid, e.ext
  from dm_application a
  join (values ('WORD', '.doc'), ('WORD', '.docx'), ('WORD', '.rtf'), ('WORD', '.dot'), ('WORD', '.dotx'),
               ('EXCEL', '.xls'), ('EXCEL', '.xlsx'), ('EXCEL', '.csv'),
               ('OUTLOOK', '.msg'), ('POWERPOINT', '.ppt'), ('POWERPOINT', '.pptx'),
               ('ADOBEREADER', '.pdf'), ('IMAGE', '.jpg'), ('IMAGE', '.jpeg'), ('IMAGE', '.png'),
               ('IMAGE', '.gif'), ('IMAGE', '.bmp'), ('IMAGE', '.tif'), ('VISIO', '.vsd'), ('VISIO', '.vsdx'),
               ('MSPROJECT', '.mpp'), ('OTHER', '.txt')) e(app, ext) on e.app = a.application;

insert into dm_documenttype (description, name, applicationid, sortorder)
select t.description, t.description, a.applicationid, a.applicationid
  from dm_application a
  join (values ('WORD', 'Letter'), ('EXCEL', 'Spreadsheet'), ('OUTLOOK', 'Email'), ('VALNEVIK FILE NOTE', 'File Note'),
               ('POWERPOINT', 'Presentation'), ('ADOBEREADER', 'PDF Document'), ('IMAGE', 'Image'),
               ('VISIO', 'Drawing'), ('MSPROJECT', 'Project Plan'), ('OTHER', 'Other')) t(app, description)
    on t.app = a.application
 order by a.applicationid;

update dm_application a set defaultdocumenttypeid = t.documenttypeid
  from dm_documenttype t where t.applicationid = a.applicationid;

-- The code stores the default e-mail document type by its id.
update dm_configuration set keyvalue = (select documenttypeid::varchar from dm_documenttype where name = 'Email')
 where keyname = 'DEFAULT_EMAIL_DOCTYPE';

-- Audit trail activities (activitytype: Action or Value).
insert into dm_audittype (activity, activitytype) values
    ('Approval change', 'Value'), ('Approval required', 'Value'), ('Archived', 'Value'), ('Assignment', 'Value'), ('Attached', 'Action'),
    ('Author', 'Value'), ('Check In - Create a new version', 'Action'), ('Check In - Replace orginal document', 'Action'),
    ('Check In - Create a new document', 'Action'), ('Check Out', 'Action'), ('Contact', 'Value'), ('Create', 'Action'), ('Edit', 'Action'),
    ('Export', 'Action'), ('Extra fields/categories', 'Value'), ('Filing Cabinet', 'Value'), ('Hard Delete', 'Action'),
    ('Link document', 'Action'), ('Mark as Sent', 'Action'), ('Migration', 'Action'), ('New Version', 'Action'), ('Print', 'Action'),
    ('Purge History', 'Action'), ('Replace version', 'Action'), ('Restore from trashcan', 'Action'), ('Security change', 'Value'),
    ('Send internal email', 'Action'), ('Send via email', 'Action'), ('Send via Post', 'Action'), ('Soft Delete', 'Action'),
    ('Source', 'Value'), ('Status', 'Value'), ('Tasks', 'Action'), ('Title', 'Value'), ('Undo Checkout', 'Action'), ('View', 'Action');

-- The system default view of extra fields on the documents tab.
insert into dm_extrafieldview (employeeid, viewname) values (null, 'Default');

-- Central tasks the add-on checks (DMSecurity.GetTaskName).
insert into task (taskname) values
    ('#Assignment #Documents Tab'), ('#Client #Documents Tab'), ('#Contact #Documents Tab'),
    ('#Supplier #Documents Tab'), ('#Employee #Documents Tab'), ('#Employee #Document Settings Tab'),
    ('#Employee #Document Settings Tab #Security Tab'), ('#Employee #Change Document Securities'),
    ('[Maintenance] [Documents] [Document Manager Setup]'), ('[Maintenance] [Documents] [Document Migration]'),
    ('[Maintenance] [Documents] [Intranet Administration]'),
    ('#Contact #Audit Trail'), ('#Contact #Check In'), ('#Contact #Check Out'), ('#Contact #Export Document'),
    ('#Contact #Follow Up'), ('#Contact #Import Document'), ('#Contact #Link Document'), ('#Contact #Make a Copy'),
    ('#Contact #Mark as Sent'), ('#Contact #New Version'), ('#Contact #Print'), ('#Contact #Properties'),
    ('#Contact #Send via Email'), ('#Contact #Set Current Version'), ('#Contact #Undo Checkout'),
    ('#Contact #Versions'), ('#Contact #Publish to Portal'),
    ('#Document Manager Setup#Applications Tab'), ('#Document Manager Setup#Audit Trail Settings Tab'),
    ('#Document Manager Setup#Document Extra Lists Tab'), ('#Document Manager Setup#Document Extra Fields Tab'),
    ('#Document Manager Setup#Document Locations Tab'), ('#Document Manager Setup#Document Types Tab'),
    ('#Document Manager Setup#Extra Fields for Document Views Tab'), ('#Document Manager Setup#Email Settings Tab'),
    ('#Document Manager Setup#Employee Settings Tab'), ('#Document Manager Setup#Document File Store Tab'),
    ('#Document Manager Setup#Filing Cabinets Tab'), ('#Document Manager Setup#Contact Documents Defaults Tab'),
    ('[Client] [Mail Merge Wizard]');

-- The DM administrator (employee 1) in the Administrators group, which may run every task.
insert into contact (contacttype, fname, lname, fullname, salutation, addressee, email)
values (1, 'DM', 'Administrator', 'DM Administrator', 'Administrator', 'DM Administrator', 'admin@localhost');
insert into employee (contactid, employeecode, login)
select contactid, 'ADMIN', 'admin' from contact where fullname = 'DM Administrator';

insert into securitygroup (name, isadministrator) values ('Administrators', true);
insert into employeesecuritygroup (employeeid, securitygroupid)
select e.employeeid, g.securitygroupid from employee e, securitygroup g
 where e.login = 'admin' and g.name = 'Administrators';
insert into securitygrouptask (securitygroupid, taskid)
select g.securitygroupid, t.taskid from securitygroup g, task t where g.name = 'Administrators';

insert into dm_employeesetting (employeeid, keyname, keyvalue)
select e.employeeid, s.keyname, s.keyvalue
  from employee e,
       (values ('IsDMAdministrator', 'Yes'), ('IsApprover', 'Yes'), ('AllowSoftDelete', 'Yes'),
               ('AllowCreatorSoftDelete', 'Yes')) s(keyname, keyvalue)
 where e.login = 'admin';
