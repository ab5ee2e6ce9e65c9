/*
 * Builds the XML that records how each contact directory level maps to document-management fields,
 * and rebuilds client and contact level setups and their mapping data from XML of that shape. The
 * writer and both loaders depend on the same fixed child order inside each setup element, because
 * the loaders read children by position rather than by name. After the user confirms, the form
 * runs the migration in a modal progress dialog and fills the finish page with a summary. Small
 * handlers raise page-reset flags when the migration option changes, clear the client level grid,
 * and filter keys typed into the file-extension grid.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;

using VALNEVIK.CSSInterface;


using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.UI.CommonUI.Common;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
  public partial class DMDocumentMigrationForm : KMBaseForm, ICSSDisplayMainArea
  {
    #region Methods

    /// <summary>
    ///  serialized only the relevant setup data that is associated with the contact directory
    /// </summary>
    private void SaveContactDirectoryMapping()
    {
      // The XML is written into memory first so it can be parsed back and turned into a string
      // without the declaration.
      MemoryStream m = new MemoryStream();
      XmlTextWriter textWriter = new XmlTextWriter(m, Encoding.UTF8);

      // opens the document
      textWriter.WriteStartDocument();

      // The root name written here is read back from DocumentElement.Name when the output string
      // is rebuilt below.
      textWriter.WriteStartElement("ContactDocumentMapping");
      textWriter.WriteElementString("DocumentStartUpLocation", this._docMigration.DocumentStartUpLocation_Contact);
      textWriter.WriteElementString("DefaultContactFilingCabinet", this._docMigration.DefaultContactFilingCabinet.ToString());

      // Setup rows come in the order GetContactSetupSortedRows gives. That order matters because
      // the loaders pair EXMapping elements with setups by counting them in document order.
      textWriter.WriteStartElement("ContactSetups");

      foreach (DataMigrationSetupTDSet.ContactSetupRow row in this._docMigration.DataMigrationSetup.GetContactSetupSortedRows())
      {
        // Each ContactSetup keeps a fixed child order: MapToDMField (0), ContactLevelId (1),
        // DirLevel (2), DirFilingInfo (3), MapCompleted (4), RequiredMapping (5), then
        // type-specific elements from position 6. The loaders read by index, so inserting or
        // reordering an element here shifts every later position.
        textWriter.WriteStartElement("ContactSetup");
        int ContactLevelId = row.ContactLevelId;
        textWriter.WriteElementString("MapToDMField", row.MapToDMField);

        // Position 1 is written but the loaders skip it. On load, the level id comes from the
        // newly added setup row instead.
        textWriter.WriteElementString("ContactLevelId", ContactLevelId.ToString());
        textWriter.WriteElementString("DirLevel", row.DirLevel.ToString());

        textWriter.WriteElementString("DirFilingInfo", row.DirFilingInfo);

        textWriter.WriteElementString("MapCompleted", row.MapCompleted);

        // A MapToDMField value that matches no case writes no RequiredMapping, and the setup is
        // left with only its first five children.
        switch (row.MapToDMField)
        {
          // The loaders have no case for "None", so on reload only the setup row is restored, with
          // no mapping data.
          case "None": //None
            {
              textWriter.WriteElementString("RequiredMapping", "");
              break;
            }
          case "Filing Cabinet":
            {
              textWriter.WriteElementString("RequiredMapping", row.RequiredMapping);
              // The 'as' cast gives null when the level has no mapping data or holds data of
              // another type. The null checks below then skip the elements that depend on it.
              FolderFCMappingTDSet fcMapping = this._docMigration.DataMigrationSetup.GetContactLevelMappingData(ContactLevelId) as FolderFCMappingTDSet;
              if (fcMapping != null)
              {
                // This lands at position 6, and the loaders read a filing-cabinet level's default
                // key from Item(6).
                textWriter.WriteElementString("DefaultFilingCabinetKey", fcMapping.DefaultFilingCabinetKey.ToString());
              }
              // FCMapping is written even when fcMapping is null, so the loaders' lookup for an
              // FCMapping element under this setup always finds one, possibly empty.
              textWriter.WriteStartElement("FCMapping");
              if (fcMapping != null)
              {
                foreach (FolderFCMappingTDSet.MappingRow tempRow in fcMapping.Mapping)
                {
                  textWriter.WriteStartElement("Mapping");

                  // SecurityElement.Escape runs before the writer does its own escaping, so names
                  // are escaped twice. For example, "A&B" is stored as "A&amp;amp;B", InnerText
                  // gives back "A&amp;B", and the loader's Replace chain turns that into "A&B".
                  textWriter.WriteElementString("FolderName", SecurityElement.Escape(tempRow.FolderName));

                  // The id is written as decimal text and parsed back with Convert.ToInt32.
                  textWriter.WriteElementString("FilingCabinetId", tempRow.FilingCabinetId.ToString());
                  textWriter.WriteEndElement();
                }
              }
              textWriter.WriteEndElement();

              // The default key is written a second time after FCMapping. The loaders in this file
              // take the key from position 6 instead.
              if (fcMapping != null)
                textWriter.WriteElementString("DefaultFC", fcMapping.DefaultFilingCabinetKey.ToString());
              break;
            }
          case "Extra Field":
            {
              textWriter.WriteElementString("RequiredMapping", row.RequiredMapping);


              // The next three elements are written only when mapping data exists. The loader
              // reads them at positions 6, 7 and 8 when they are there.
              FolderExtraValueMappingTDSet exMapping = this._docMigration.DataMigrationSetup.GetContactLevelMappingData(ContactLevelId) as
                FolderExtraValueMappingTDSet;
              if (exMapping != null)
              {
                // The loaders compare this text with "Yes" exactly. Any other value reads back as
                // false.
                if (exMapping.IsExtraFieldCategory)
                {
                  textWriter.WriteElementString("IsExtraFieldCategory", "Yes");
                }
                else
                {
                  textWriter.WriteElementString("IsExtraFieldCategory", "No");
                }
                // These two ids land at positions 7 and 8 and are rebuilt on load with the string
                // constructor of BePrimaryKey.
                textWriter.WriteElementString("DefaultCategoryValueId", exMapping.DefaultCategoryValueId.ToString());
                textWriter.WriteElementString("ExtraFieldId", exMapping.ExtraFieldId.ToString());

                if (exMapping.IsExtraFieldCategory)
                {
                  ExtraFieldValuesTDSet tempExValueTdSet = ExtraFieldValuesTDSet.GetAllValues(exMapping.ExtraFieldId);

                  // EXMapping is written only for category fields. The loaders therefore take the
                  // nth EXMapping in the document for the nth category-type Extra Field setup they
                  // meet.
                  textWriter.WriteStartElement("EXMapping");
                  foreach (FolderExtraValueMappingTDSet.MappingRow tempRow in exMapping.Mapping)
                  {
                    textWriter.WriteStartElement("Mapping");
                    textWriter.WriteElementString("FolderName", SecurityElement.Escape(tempRow.FolderName));

                    textWriter.WriteElementString("ExtraValueId", tempRow.ExtraValueId.ToString());

                    textWriter.WriteEndElement();
                  }
                  textWriter.WriteEndElement();
                }
              }
              break;
            }
          // Like "None", this writes an empty RequiredMapping, and the loaders restore only the
          // setup row.
          case "Client Code":
            {
              textWriter.WriteElementString("RequiredMapping", "");
              break;
            }
          // Both names share one layout. LoadContactDirectoryMapping handles only "Contact Name"
          // and LoadClientDirMapping only "Client Name".
          case "Contact Name":
          case "Client Name":
            {
              textWriter.WriteElementString("RequiredMapping", row.RequiredMapping);
              FolderContactNameMappingTDSet nameMapping = this._docMigration.DataMigrationSetup.GetContactLevelMappingData(ContactLevelId) as
                FolderContactNameMappingTDSet;
              // NameMapping is always written, possibly empty, because the loaders take the first
              // NameMapping element under the setup without checking that one exists.
              textWriter.WriteStartElement("NameMapping");
              if (nameMapping != null)
              {
                foreach (FolderContactNameMappingTDSet.MappingRow tempRow in nameMapping.Mapping)
                {
                  textWriter.WriteStartElement("Mapping");
                  // Each Mapping keeps the order NameId, NameItem, Order, which the loaders read
                  // as positions 0, 1 and 2.
                  textWriter.WriteElementString("NameId", tempRow.NameId.ToString());
                  textWriter.WriteElementString("NameItem", SecurityElement.Escape(tempRow.NameItem.ToString()));
                  textWriter.WriteElementString("Order", tempRow.Order.ToString());
                  textWriter.WriteEndElement();
                }
              }
              textWriter.WriteEndElement();
              break;
            }
        }
        // Closes ContactSetup. The two closes below end ContactSetups and the root, in that order.
        textWriter.WriteEndElement();
      }
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();
      textWriter.WriteEndDocument();

      // Flush pushes buffered output into the stream, and the seek rewinds it. Without both steps
      // the reader would start at the end and find nothing to parse.
      textWriter.Flush();
      m.Seek(0, SeekOrigin.Begin);

      using (XmlTextReader textReader = new XmlTextReader(m))
      {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(textReader);

        if (xmlDocument.DocumentElement != null)
        {
          // Rebuilding the string from Name and InnerXml drops the XML declaration and any root
          // attributes, giving e.g.
          // "<ContactDocumentMapping><DocumentStartUpLocation>…</ContactSetups></ContactDocumentMapping>".
          string sOutput = "<" + xmlDocument.DocumentElement.Name + ">" +
          xmlDocument.DocumentElement.InnerXml + "</" + xmlDocument.DocumentElement.Name + ">";
          // The declaration-free string is handed to the migration object. Nothing is passed when
          // the parsed document has no root.
          this._docMigration.UpdateContactDirectoryMapping(sOutput);
        }
      }
    }

    /// <summary>
    /// Default the selected mapping
    /// </summary>
    private void LoadClientDirMapping(string sXml)
    {
      XmlDocument xmlDocument = new XmlDocument();
      // LoadXml throws XmlException when the text is not well-formed XML.
      xmlDocument.LoadXml(sXml);
      sXml = xmlDocument.InnerXml;

      string xmlName = string.Empty;

      // Counts the EXMapping elements already used by category-type Extra Field setups, because
      // those elements are looked up across the whole document.
      int ExtraFieldMapIndex = 0;

      // First pass over the root's direct children. Only the start-up location and default filing
      // cabinet are taken here; every other child is handled below or ignored.
      foreach (XmlNode childNode in xmlDocument.DocumentElement.ChildNodes)
      {
        sXml = childNode.InnerXml;
        xmlName = childNode.Name;
        switch (xmlName)
        {
          case "DocumentStartUpLocation":
            this._docMigration.DocumentStartUpLocation_Client = childNode.InnerText;
            break;
          case "DefaultClientFilingCabinet":
            // Convert.ToInt32 throws on empty or non-numeric text, so this element must hold a
            // plain integer.
            this._docMigration.DefaultClientFilingCabinet = new BePrimaryKey(Convert.ToInt32(childNode.InnerText));
            break;
        }
      }

      // Both collections are cleared before loading, so the XML replaces the current client setup
      // instead of merging with it.
      this._docMigration.DataMigrationSetup.ClientSetup.Clear();
      this._docMigration.DataMigrationSetup.ClientDirLevelMapData.Clear();
      {
        // The document must contain a ClientSetups element. Only the first one found is read.
        XmlNodeList ClientSetupsList = xmlDocument.GetElementsByTagName("ClientSetups");

        foreach (XmlNode childNode in ClientSetupsList.Item(0).ChildNodes)
        {
          sXml = childNode.InnerXml;
          // Positions match the writer's layout; position 1, the saved level id, is deliberately
          // not read.
          string MapToDMField = childNode.ChildNodes.Item(0).InnerText;
          // ContactLevelId
          int DirLevel = Convert.ToInt32(childNode.ChildNodes.Item(2).InnerText);
          // DirFilingInfo
          string DirFilingInfo = childNode.ChildNodes.Item(3).InnerText;
          // MapCompleted
          string MapCompleted = childNode.ChildNodes.Item(4).InnerText;

          // The new row receives its own ClientLevelId, which is why the saved id is not restored.
          this._docMigration.DataMigrationSetup.ClientSetup.AddClientSetupRow(DirLevel, DirFilingInfo, MapToDMField, "Yes", MapCompleted);
          // The id of the row just added is found through its DirLevel, so each DirLevel must be
          // unique among the loaded setups.
          int cid = this._docMigration.DataMigrationSetup.GetClientSetupRowAtDirLevel(DirLevel).ClientLevelId;
          if (MapToDMField == "Client Name")
          {
            FolderContactNameMappingTDSet FCNMtds = new FolderContactNameMappingTDSet();
            {
              // The search is scoped to this setup element, so it finds only this level's
              // NameMapping.
              XmlNodeList NameMappingList = ((XmlElement)childNode).GetElementsByTagName("NameMapping");
              foreach (XmlNode childNode_NM in NameMappingList.Item(0).ChildNodes)
              {
                FolderContactNameMappingTDSet.MappingRow mappingRow = FCNMtds.Mapping.NewMappingRow();
                mappingRow.NameId = Convert.ToInt32(childNode_NM.ChildNodes.Item(0).InnerText);
                // For NameItem only &lt; and &gt; are turned back. The folder-name reads below
                // also restore &amp;, &apos; and &quot;.
                mappingRow.NameItem = childNode_NM.ChildNodes.Item(1).InnerText.Replace("&lt;","<").Replace("&gt;",">");
                mappingRow.Order = Convert.ToInt32(childNode_NM.ChildNodes.Item(2).InnerText);
                FCNMtds.Mapping.AddMappingRow(mappingRow);
              }
            }
            this._docMigration.DataMigrationSetup.ClientDirLevelMapData.Add(cid, FCNMtds);
          }
          else if (MapToDMField == "Extra Field")
          {
            FolderExtraValueMappingTDSet FEVMtds = new FolderExtraValueMappingTDSet();
            FEVMtds.IsExtraFieldCategory = false;
            // Position 6 holds the "Yes"/"No" flag, 7 the default category value and 8 the extra
            // field id, as the writer places them.
            if (childNode.ChildNodes.Item(6).InnerText == "Yes")
            {
              FEVMtds.IsExtraFieldCategory = true;
            }
            FEVMtds.DefaultCategoryValueId = new BePrimaryKey(childNode.ChildNodes.Item(7).InnerText);
            FEVMtds.ExtraFieldId = new BePrimaryKey(childNode.ChildNodes.Item(8).InnerText);

            if (FEVMtds.IsExtraFieldCategory)
            {
              {
                // This search covers the whole document, not just this setup. Example: with setups
                // A (category), B (not a category) and C (category), A reads EXMapping[0], B reads
                // none, and C reads EXMapping[1].
                XmlNodeList EXMappingList = xmlDocument.GetElementsByTagName("EXMapping");
                foreach (XmlNode childNode_EX in EXMappingList.Item(ExtraFieldMapIndex).ChildNodes)
                {
                  FolderExtraValueMappingTDSet.MappingRow mappingRow = FEVMtds.Mapping.NewMappingRow();
                  mappingRow.FolderName =
                     childNode_EX.ChildNodes.Item(0).InnerText.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&apos;", "'").Replace(
                                      "&quot;", "\"");
                  mappingRow.ExtraValueId = Convert.ToInt32(childNode_EX.ChildNodes.Item(1).InnerText);
                  FEVMtds.Mapping.AddMappingRow(mappingRow);
                }
                // The counter advances only for category fields, matching the writer, which emits
                // EXMapping only for them.
                ExtraFieldMapIndex++;
              }
            }

            this._docMigration.DataMigrationSetup.ClientDirLevelMapData.Add(cid, FEVMtds);
          }
          else if (MapToDMField == "Filing Cabinet")
          {
            FolderFCMappingTDSet FFCMtds = new FolderFCMappingTDSet();
            {
              XmlNodeList FCMappingList = ((XmlElement)childNode).GetElementsByTagName("FCMapping");
              // Scoped to this setup, so the first FCMapping found belongs to this level.
              foreach (XmlNode childNode_FC in FCMappingList.Item(0).ChildNodes)
              {
                FolderFCMappingTDSet.MappingRow mappingRow = FFCMtds.Mapping.NewMappingRow();
                mappingRow.FolderName =
                  childNode_FC.ChildNodes.Item(0).InnerText.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&apos;", "'").Replace("&quot;", "\"");
                mappingRow.FilingCabinetId = Convert.ToInt32(childNode_FC.ChildNodes.Item(1).InnerText);
                FFCMtds.Mapping.AddMappingRow(mappingRow);
              }
              // Position 6 is the default key that the writer emits right after RequiredMapping.
              FFCMtds.DefaultFilingCabinetKey = new BePrimaryKey(childNode.ChildNodes.Item(6).InnerText);
            }
            this._docMigration.DataMigrationSetup.ClientDirLevelMapData.Add(cid, FFCMtds);
          }
        }
      }
    }

    /// <summary>
    /// Default the selected mapping
    /// </summary>
    private void LoadContactDirectoryMapping(string xml)
    {
      // Plays the same role as in LoadClientDirMapping: it picks which document-wide EXMapping
      // belongs to the next category-type Extra Field setup.
      int ExtraFieldMapIndex = 0;

      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.LoadXml(xml);
      string xmlName;

      // src data has dup element, hence have to use element node
      if (xmlDocument.DocumentElement != null)
        foreach (XmlNode childNode in xmlDocument.DocumentElement.ChildNodes)
        {
          xmlName = childNode.Name;
          switch (xmlName)
          {
            case "DocumentStartUpLocation":
              this._docMigration.DocumentStartUpLocation_Contact = childNode.InnerText;
              break;
            case "DefaultContactFilingCabinet":
              this._docMigration.DefaultContactFilingCabinet = new BePrimaryKey(Convert.ToInt32(childNode.InnerText));
              break;
          }
        }

      // Clearing both collections keeps ContactDirLevelMapData in step with the reloaded setup
      // rows, whose level ids are newly assigned.
      this._docMigration.DataMigrationSetup.ContactSetup.Clear();
      this._docMigration.DataMigrationSetup.ContactDirLevelMapData.Clear();
      {
        // The XML must contain a ContactSetups element; the first one found is read.
        XmlNodeList ContactSetupsList = xmlDocument.GetElementsByTagName("ContactSetups");

        foreach (XmlNode childNode in ContactSetupsList.Item(0).ChildNodes)
        {
          // MapToDMField
          string MapToDMField = childNode.ChildNodes.Item(0).InnerText;


          // DirLevel
          int DirLevel = Convert.ToInt32(childNode.ChildNodes.Item(2).InnerText);
          // DirFilingInfo
          string DirFilingInfo = childNode.ChildNodes.Item(3).InnerText;
          // MapCompleted
          string MapCompleted = childNode.ChildNodes.Item(4).InnerText;


          // As on the client side, the saved ContactLevelId is ignored and the row's new id is
          // looked up by DirLevel on the next line.
          this._docMigration.DataMigrationSetup.ContactSetup.AddContactSetupRow(DirLevel, DirFilingInfo, MapToDMField, "Yes", MapCompleted);
          int cid = this._docMigration.DataMigrationSetup.GetContactSetupRowAtDirLevel(DirLevel).ContactLevelId;
          // Only the three cases below attach mapping data. "None", "Client Code" and any other
          // value leave just the setup row.
          switch (MapToDMField)
          {
            case "Contact Name": //Contact Name
              {
                FolderContactNameMappingTDSet FCNMtds = new FolderContactNameMappingTDSet();
                {
                  // Looked up under this setup element, so name mappings of other levels are not
                  // picked up.
                  XmlNodeList NameMappingList = ((XmlElement)childNode).GetElementsByTagName("NameMapping");
                  foreach (XmlNode childNode_NM in NameMappingList.Item(0).ChildNodes)
                  {
                    FolderContactNameMappingTDSet.MappingRow mappingRow = FCNMtds.Mapping.NewMappingRow();
                    mappingRow.NameId = Convert.ToInt32(childNode_NM.ChildNodes.Item(0).InnerText);
                    mappingRow.NameItem = childNode_NM.ChildNodes.Item(1).InnerText.Replace("&lt;","<").Replace("&gt;",">");
                    mappingRow.Order = Convert.ToInt32(childNode_NM.ChildNodes.Item(2).InnerText);
                    FCNMtds.Mapping.AddMappingRow(mappingRow);
                  }
                }
                this._docMigration.DataMigrationSetup.ContactDirLevelMapData.Add(cid, FCNMtds);
                break;
              }
            case "Extra Field":
              {
                // No mapping data was saved for this level.
                if (childNode.ChildNodes.Count < 9)
                  break;
                FolderExtraValueMappingTDSet FEVMtds = new FolderExtraValueMappingTDSet();
                FEVMtds.IsExtraFieldCategory = false;
                if (childNode.ChildNodes.Item(6).InnerText == "Yes")
                {
                  FEVMtds.IsExtraFieldCategory = true;
                }
                // These are the ids the writer puts at positions 7 and 8.
                FEVMtds.DefaultCategoryValueId = new BePrimaryKey(childNode.ChildNodes.Item(7).InnerText);
                FEVMtds.ExtraFieldId = new BePrimaryKey(childNode.ChildNodes.Item(8).InnerText);

                if (FEVMtds.IsExtraFieldCategory)
                {
                  {
                    // Document-wide search, paired with ExtraFieldMapIndex, as in
                    // LoadClientDirMapping.
                    XmlNodeList EXMappingList = xmlDocument.GetElementsByTagName("EXMapping");
                    foreach (XmlNode childNode_EX in EXMappingList.Item(ExtraFieldMapIndex).ChildNodes)
                    {
                      FolderExtraValueMappingTDSet.MappingRow mappingRow = FEVMtds.Mapping.NewMappingRow();
                      mappingRow.FolderName =
                        childNode_EX.ChildNodes.Item(0).InnerText.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&apos;", "'").Replace(
                          "&quot;", "\"");

                      mappingRow.ExtraValueId = Convert.ToInt32(childNode_EX.ChildNodes.Item(1).InnerText);
                      FEVMtds.Mapping.AddMappingRow(mappingRow);
                    }
                    // Advanced only when an EXMapping was consumed. A level skipped by the
                    // child-count check above does not advance it.
                    ExtraFieldMapIndex++;
                  }
                }
                this._docMigration.DataMigrationSetup.ContactDirLevelMapData.Add(cid, FEVMtds);
                break;
              }
            case "Filing Cabinet": //Filing Cabinet
              {
                FolderFCMappingTDSet FFCMtds = new FolderFCMappingTDSet();
                {
                  // Found under this setup element, so each filing-cabinet level reads its own
                  // FCMapping.
                  XmlNodeList FCMappingList = ((XmlElement)childNode).GetElementsByTagName("FCMapping");
                  foreach (XmlNode childNode_FC in FCMappingList.Item(0).ChildNodes)
                  {
                    FolderFCMappingTDSet.MappingRow mappingRow = FFCMtds.Mapping.NewMappingRow();
                    mappingRow.FolderName =
                      childNode_FC.ChildNodes.Item(0).InnerText.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&apos;", "'").Replace("&quot;", "\"");
                    mappingRow.FilingCabinetId = Convert.ToInt32(childNode_FC.ChildNodes.Item(1).InnerText);
                    FFCMtds.Mapping.AddMappingRow(mappingRow);
                  }
                  // The default key is read from position 6, as the writer places it.
                  FFCMtds.DefaultFilingCabinetKey = new BePrimaryKey(childNode.ChildNodes.Item(6).InnerText);
                }
                this._docMigration.DataMigrationSetup.ContactDirLevelMapData.Add(cid, FFCMtds);
                break;
              }
          }
        }
      }
    }

    /// <summary>
    /// Validate the Confirmation Page
    /// </summary>
    /// <returns></returns>
    private ErrorCollection ValidateConfirmationPage()
    {
      // Returns an empty collection on every call, so the confirmation page never reports an
      // error.
      ErrorCollection errors = new ErrorCollection();
      return errors;
    }

    /// <summary>
    /// Start migration process
    /// </summary>
    /// <returns></returns>
    private bool StartDocumentMigration()
    {
      // Preparation errors stop the migration before any dialog opens. Only the first message is
      // shown, and false is returned.
      ErrorCollection errors = this._docMigration.SetupBeforeMigration();
      if (errors.Count > 0)
      {
        DMMessageBox.ShowErrorMessage(errors[0].Message);
        return false;
      }
      else
      {
        // start : Migration progress form //
        // need the required setup that come before this form
        // as well as the confirmation text for the migration report
        MigrateProgressForm progressForm = new MigrateProgressForm(this._docMigration);
        // The confirmation text goes to the progress form for the migration report.
        progressForm.DocMigrationConfirmationText = this.tbConfirmation.Text;
        // ShowDialog blocks until the progress form closes, so the success and failure counts read
        // below are final for this run.
        progressForm.ShowDialog(this);

        // The finish text is cleared first, so a second run does not add to the previous summary.
        this.tbFinish.Text = string.Empty;
        if (progressForm.IsTerminedByUser)
          this.AppendFinishText("Document migration is now complete (It is terminated by the user).");
        else
          this.AppendFinishText("Document migration is now complete.");
        this.AppendFinishText(string.Empty);
        // The status text uses bare "\n". It is converted to Environment.NewLine so the lines
        // break in the text box.
        this.AppendFinishText(progressForm.MigrationStepStatusText.Replace("\n", Environment.NewLine));
        this.AppendFinishText(string.Empty);
        // Example: with 40 successes and 2 failures the page shows "Number of documents migrated:
        // 40" and "…could not be migrated: 2".
        this.AppendFinishText(string.Format("Number of documents migrated: {0}", this._docMigration.NumOfDocMigratedSuccess));
        this.AppendFinishText(string.Format("Number of documents that could not be migrated: {0}", this._docMigration.NumOfDocMigratedFail));
        this.AppendFinishText(string.Empty);
        this.AppendFinishText("The migration report is located at:");
        this.AppendFinishText(this._docMigration.DocMigrationReport.LogFileName);
        this.AppendFinishText(string.Empty);
        this.AppendFinishText("This report will be opened when you click Finish");
      }
      // True is returned whether the migration finished or the user terminated it.
      return true;
    }


    /// <summary>
    /// Initial all text for finish page
    /// </summary>
    private void InitialResourceText_FinishPage()
    {
    }

    /// <summary>
    /// Append the input line to finished text box
    /// </summary>
    /// <param name="sLine"></param>
    private void AppendFinishText(string sLine)
    {
      // Each call rebuilds the whole text and ends it with a line break. Passing string.Empty adds
      // a blank line.
      this.tbFinish.Text = this.tbFinish.Text + sLine + Environment.NewLine;
    }


    private void ResetFinishPage()
    {
    }

    private ErrorCollection ValidateFinishPage()
    {
      // Returns an empty collection, so the finish page always passes validation.
      ErrorCollection errors = new ErrorCollection();
      return errors;
    }


    /// <summary>
    /// Test to goto the confirmation page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnTest_Click(object sender, EventArgs e)
    {
      // Selects the confirmation tab directly.
      this.mainTabControl.SelectedTab = this.tpConfirmation;
    }


    /// <summary>
    /// Activate document migraiton report
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SideBarCallBack_ViewPreviousMigrationReport(object sender, SideBarEventArgs e)
    {
      // The report form is shown modally over this form.
      GenerateMigrationReportForm migrationReportTrackingForm = new GenerateMigrationReportForm();
      migrationReportTrackingForm.ShowDialog(this);
    }

    /// <summary>
    /// Remove all directory level in the grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRemoveAll_Click(object sender, EventArgs e)
    {
      // Setups and their mapping data are cleared together, so no mapping is left keyed to a
      // removed level before the grid is redrawn.
      this._docMigration.DataMigrationSetup.ClientSetup.Clear();
      this._docMigration.DataMigrationSetup.ClientDirLevelMapData.Clear();
      this.RefreshClientDirLevelGrid();
    }

    #endregion

    private void radAO_Click(object sender, EventArgs e)
    {
      // Each of the three flags is set to true when this option is clicked.
      this._bClientDocSetupReset = true;
      this._bDocMigrationOption_DirStruct_PageReset = true;
      this._bDocMigrationOption_AO_PageReset = true;
    }

    private void radDirectoryStructure_CheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged fires both when the option is checked and when it is unchecked, so either
      // change sets all three flags.
      this._bClientDocSetupReset = true;
      this._bDocMigrationOption_DirStruct_PageReset = true;
      this._bDocMigrationOption_AO_PageReset = true;
    }

    private void gridFileExtNotMigrated_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Rejects ASCII punctuation, symbols and space: 32–47, 58–64, 91–96 and 123–126. Letters,
      // digits, control keys such as Backspace (8) and other characters pass; e.g. '.' (46) is
      // blocked and 'a' (97) is accepted.
      if ((e.KeyChar >= 32 && e.KeyChar <= 47) || (e.KeyChar >= 58 && e.KeyChar <= 64) || (e.KeyChar >= 91 && e.KeyChar <= 96) || (e.KeyChar >= 123 && e.KeyChar <= 126))
      {
        // Setting Handled to true stops the character from reaching the grid.
        e.Handled = true;
      }
      else
        e.Handled = false;
    }

    protected override void Dispose(bool disposing)
    {
      // Components are disposed only when called from Dispose(), not from a finalizer; the base
      // class then releases its own resources.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
