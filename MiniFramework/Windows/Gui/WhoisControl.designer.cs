namespace MiniFramework.Windows.Gui
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class WhoisControl
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel InputLayout;
        private System.Windows.Forms.TableLayoutPanel MainLayout;
        private System.Windows.Forms.Label InputLabel;
        private System.Windows.Forms.TextBox InputEdit;
        private MiniFramework.Windows.Gui.ComboBox InputComboBox;
        private System.Windows.Forms.Button FindButton;
        private System.Windows.Forms.Label ContentSeparator;
        private System.Windows.Forms.Label OutputLabel;
        private System.Windows.Forms.RichTextBox OutputEdit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.InputLayout = new System.Windows.Forms.TableLayoutPanel();
            this.OutputEdit = new System.Windows.Forms.RichTextBox();
            this.OutputLabel = new System.Windows.Forms.Label();
            this.ContentSeparator = new System.Windows.Forms.Label();
            this.MainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.FindButton = new System.Windows.Forms.Button();
            this.InputComboBox = new MiniFramework.Windows.Gui.ComboBox();
            this.InputEdit = new System.Windows.Forms.TextBox();
            this.InputLabel = new System.Windows.Forms.Label();
            this.InputLayout.SuspendLayout();
            this.MainLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // InputLayout
            // 
            this.InputLayout.ColumnCount = 1;
            this.InputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InputLayout.Controls.Add(this.OutputEdit, 0, 3);
            this.InputLayout.Controls.Add(this.OutputLabel, 0, 2);
            this.InputLayout.Controls.Add(this.ContentSeparator, 0, 1);
            this.InputLayout.Controls.Add(this.MainLayout, 0, 0);
            this.InputLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputLayout.Location = new System.Drawing.Point(0, 0);
            this.InputLayout.Margin = new System.Windows.Forms.Padding(0);
            this.InputLayout.Name = "InputLayout";
            this.InputLayout.RowCount = 4;
            this.InputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InputLayout.Size = new System.Drawing.Size(455, 290);
            this.InputLayout.TabIndex = 0;
            // 
            // OutputEdit
            // 
            this.OutputEdit.BackColor = System.Drawing.SystemColors.Window;
            this.OutputEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutputEdit.Location = new System.Drawing.Point(3, 66);
            this.OutputEdit.Name = "OutputEdit";
            this.OutputEdit.ReadOnly = true;
            this.OutputEdit.Size = new System.Drawing.Size(449, 221);
            this.OutputEdit.TabIndex = 3;
            this.OutputEdit.Text = "";
            // 
            // OutputLabel
            // 
            this.OutputLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.OutputLabel.AutoSize = true;
            this.OutputLabel.Location = new System.Drawing.Point(0, 47);
            this.OutputLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.OutputLabel.Name = "OutputLabel";
            this.OutputLabel.Size = new System.Drawing.Size(162, 13);
            this.OutputLabel.TabIndex = 6;
            this.OutputLabel.Text = "Résultat de la recherche Whois :";
            // 
            // ContentSeparator
            // 
            this.ContentSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ContentSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ContentSeparator.Location = new System.Drawing.Point(3, 37);
            this.ContentSeparator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ContentSeparator.Name = "ContentSeparator";
            this.ContentSeparator.Size = new System.Drawing.Size(449, 2);
            this.ContentSeparator.TabIndex = 5;
            // 
            // MainLayout
            // 
            this.MainLayout.ColumnCount = 4;
            this.MainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.MainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.MainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.MainLayout.Controls.Add(this.FindButton, 3, 0);
            this.MainLayout.Controls.Add(this.InputComboBox, 2, 0);
            this.MainLayout.Controls.Add(this.InputEdit, 1, 0);
            this.MainLayout.Controls.Add(this.InputLabel, 0, 0);
            this.MainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainLayout.Location = new System.Drawing.Point(0, 0);
            this.MainLayout.Margin = new System.Windows.Forms.Padding(0);
            this.MainLayout.Name = "MainLayout";
            this.MainLayout.RowCount = 1;
            this.MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.MainLayout.Size = new System.Drawing.Size(455, 32);
            this.MainLayout.TabIndex = 1;
            // 
            // FindButton
            // 
            this.FindButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.FindButton.AutoSize = true;
            this.FindButton.Enabled = false;
            this.FindButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.FindButton.Location = new System.Drawing.Point(376, 3);
            this.FindButton.Name = "FindButton";
            this.FindButton.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.FindButton.Size = new System.Drawing.Size(76, 26);
            this.FindButton.TabIndex = 2;
            this.FindButton.Text = "Chercher";
            this.FindButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.FindButton.UseVisualStyleBackColor = true;
            // 
            // InputComboBox
            // 
            this.InputComboBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.InputComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.InputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputComboBox.FormattingEnabled = true;
            this.InputComboBox.Location = new System.Drawing.Point(270, 5);
            this.InputComboBox.Name = "InputComboBox";
            this.InputComboBox.Size = new System.Drawing.Size(100, 21);
            this.InputComboBox.TabIndex = 1;
            // 
            // InputEdit
            // 
            this.InputEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.InputEdit.Location = new System.Drawing.Point(99, 6);
            this.InputEdit.Name = "InputEdit";
            this.InputEdit.Size = new System.Drawing.Size(165, 20);
            this.InputEdit.TabIndex = 0;
            // 
            // InputLabel
            // 
            this.InputLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.InputLabel.AutoSize = true;
            this.InputLabel.Location = new System.Drawing.Point(0, 9);
            this.InputLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.InputLabel.Name = "InputLabel";
            this.InputLabel.Size = new System.Drawing.Size(93, 13);
            this.InputLabel.TabIndex = 1;
            this.InputLabel.Text = "Nom de domaine :";
            // 
            // WhoisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InputLayout);
            this.Name = "WhoisControl";
            this.Size = new System.Drawing.Size(455, 290);
            this.InputLayout.ResumeLayout(false);
            this.InputLayout.PerformLayout();
            this.MainLayout.ResumeLayout(false);
            this.MainLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
