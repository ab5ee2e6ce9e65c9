/*
 * Dialog showing a caller-supplied message whose buttons close it with Yes (check out again), No
 * (open read-only) or Cancel through their DialogResult values, so no click handlers are needed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
	public class CheckOutMissingMsgBox : Form
	{
		private IContainer components;

		private Label lbMessage;
		private Button btnCheckOut;
		private Button btnOpenReadOnly;
		private Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lbMessage = new Label();
			btnCheckOut = new Button();
			btnOpenReadOnly = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lbMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lbMessage.Location = new Point(16, 15);
			lbMessage.Name = "lbMessage";
			lbMessage.Size = new Size(463, 127);
			lbMessage.TabIndex = 0;
			lbMessage.Text = "label1";
			btnCheckOut.Anchor = AnchorStyles.Bottom;
			btnCheckOut.DialogResult = DialogResult.Yes;
			btnCheckOut.Location = new Point(62, 147);
			btnCheckOut.Name = "btnCheckOut";
			btnCheckOut.Size = new Size(118, 23);
			btnCheckOut.TabIndex = 2;
			btnCheckOut.Text = "Check Out again";
			btnCheckOut.UseVisualStyleBackColor = true;
			btnOpenReadOnly.Anchor = AnchorStyles.Bottom;
			btnOpenReadOnly.DialogResult = DialogResult.No;
			btnOpenReadOnly.Location = new Point(187, 147);
			btnOpenReadOnly.Name = "btnOpenReadOnly";
			btnOpenReadOnly.Size = new Size(138, 23);
			btnOpenReadOnly.TabIndex = 1;
			btnOpenReadOnly.Text = "Open in Read only";
			btnOpenReadOnly.UseVisualStyleBackColor = true;
			btnCancel.Anchor = AnchorStyles.Bottom;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(331, 147);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(107, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(491, 179);
			Controls.Add(btnCancel);
			Controls.Add(btnOpenReadOnly);
			Controls.Add(btnCheckOut);
			Controls.Add(lbMessage);
			Name = "CheckOutMissingMsgBox";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Document Manager";
			Load += CheckOutOtherMachineMsgBox_Load;
			ResumeLayout(false);
		}

		public CheckOutMissingMsgBox(string sMessage)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent so the resource strings replace the designer's title
			// and button text; Cancel keeps its designer text.
			InitialResourceText();
			lbMessage.Text = sMessage;
		}

		private void InitialResourceText()
		{
			Text = Properties.Resources.Document_Manager;
			btnCheckOut.Text = Properties.Resources.Check_Out_Again;
			btnOpenReadOnly.Text = Properties.Resources.Open_in_Read_Only;
		}

		private void CheckOutOtherMachineMsgBox_Load(object sender, EventArgs e)
		{
		}
	}
}
