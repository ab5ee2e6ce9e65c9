using System.Windows.Forms;
using Janus.Windows.EditControls;
using VALNEVIK.KM.UI.CommonUI.Common;
namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    partial class MigrateProgressForm : KMBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Janus.Windows.EditControls.UIButton();
            this.lbDocName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.lbDocFail = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbDocSuccess = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.lbMigrationSteps = new System.Windows.Forms.Label();
            this.lbSpecialNote = new System.Windows.Forms.Label();
            this.btnViewReport = new Janus.Windows.EditControls.UIButton();
            this.lbTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(573, 313);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(81, 23);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "&Close";
            this.btnClose.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbDocName
            // 
            this.lbDocName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDocName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDocName.Location = new System.Drawing.Point(41, 138);
            this.lbDocName.Name = "lbDocName";
            this.lbDocName.Size = new System.Drawing.Size(611, 49);
            this.lbDocName.TabIndex = 24;
            this.lbDocName.Text = "XXXXXXX";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(25, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 16);
            this.label4.TabIndex = 23;
            this.label4.Text = "Migrating document";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.Controls.Add(this.lbDocFail);
            this.uiGroupBox1.Controls.Add(this.label5);
            this.uiGroupBox1.Controls.Add(this.lbDocSuccess);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Location = new System.Drawing.Point(16, 191);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(639, 66);
            this.uiGroupBox1.TabIndex = 22;
            this.uiGroupBox1.Text = "Total number of documents migrated";
            // 
            // lbDocFail
            // 
            this.lbDocFail.AutoSize = true;
            this.lbDocFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDocFail.ForeColor = System.Drawing.Color.Red;
            this.lbDocFail.Location = new System.Drawing.Point(324, 30);
            this.lbDocFail.Name = "lbDocFail";
            this.lbDocFail.Size = new System.Drawing.Size(14, 13);
            this.lbDocFail.TabIndex = 12;
            this.lbDocFail.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(289, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Fail:";
            // 
            // lbDocSuccess
            // 
            this.lbDocSuccess.AutoSize = true;
            this.lbDocSuccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDocSuccess.ForeColor = System.Drawing.Color.Navy;
            this.lbDocSuccess.Location = new System.Drawing.Point(82, 30);
            this.lbDocSuccess.Name = "lbDocSuccess";
            this.lbDocSuccess.Size = new System.Drawing.Size(14, 13);
            this.lbDocSuccess.TabIndex = 10;
            this.lbDocSuccess.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(22, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Success:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(485, 313);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.Controls.Add(this.lbMigrationSteps);
            this.uiGroupBox2.Location = new System.Drawing.Point(16, 12);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(642, 95);
            this.uiGroupBox2.TabIndex = 26;
            this.uiGroupBox2.Text = "Summary of Migration";
            // 
            // lbMigrationSteps
            // 
            this.lbMigrationSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMigrationSteps.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbMigrationSteps.Location = new System.Drawing.Point(9, 16);
            this.lbMigrationSteps.Name = "lbMigrationSteps";
            this.lbMigrationSteps.Size = new System.Drawing.Size(627, 61);
            this.lbMigrationSteps.TabIndex = 18;
            this.lbMigrationSteps.Text = "Step ....";
            // 
            // lbSpecialNote
            // 
            this.lbSpecialNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbSpecialNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSpecialNote.ForeColor = System.Drawing.Color.Red;
            this.lbSpecialNote.Location = new System.Drawing.Point(16, 302);
            this.lbSpecialNote.Name = "lbSpecialNote";
            this.lbSpecialNote.Size = new System.Drawing.Size(317, 38);
            this.lbSpecialNote.TabIndex = 28;
            this.lbSpecialNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnViewReport
            // 
            this.btnViewReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewReport.Location = new System.Drawing.Point(482, 313);
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Size = new System.Drawing.Size(81, 23);
            this.btnViewReport.TabIndex = 29;
            this.btnViewReport.Text = "&Report";
            this.btnViewReport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnViewReport.Click += new System.EventHandler(this.btnViewReport_Click);
            // 
            // lbTime
            // 
            this.lbTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTime.AutoSize = true;
            this.lbTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTime.Location = new System.Drawing.Point(28, 281);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(166, 13);
            this.lbTime.TabIndex = 30;
            this.lbTime.Text = "Time Executed: 0h : 0m : 0s";
            // 
            // MigrateProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(673, 348);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbSpecialNote);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbDocName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnViewReport);
            this.Name = "MigrateProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Document Migration in progress";
            this.Load += new System.EventHandler(this.MigrateProgressForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UIGroupBox uiGroupBox1;
        private Label lbDocFail;
        private Label label4;
        private Label lbDocSuccess;
        private Label lbDocName;
        private Label label3;
        private UIGroupBox uiGroupBox2;
        private Label lbMigrationSteps;
        private Label label5;
        private UIButton btnCancel;
        private UIButton btnClose;
        private Label lbSpecialNote;
        private UIButton btnViewReport;
        private Label lbTime;
    }
}
