namespace PowerFinder
{
    partial class ClientForm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana przez projektanta.
        /// Nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.usunFiltrButton = new System.Windows.Forms.ToolStripButton();
            this.daneButton = new System.Windows.Forms.ToolStripButton();
            this.koszykLabel = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.liczbaRekordowLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colPRODUCENT = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colMODEL = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colVEHICLE = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colENGINE = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colCCM = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colFUEL = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colPOWER = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colTURBOTYPE = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colTURBONO = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colZAMIENNIK = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colZAMIENNIK2 = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colOEM = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colYEAR = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.colDESC = new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usunFiltrButton,
            this.daneButton,
            this.koszykLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1200, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // usunFiltrButton
            // 
            this.usunFiltrButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.usunFiltrButton.Name = "usunFiltrButton";
            this.usunFiltrButton.Text = "Сбросить фильтр";
            this.usunFiltrButton.Click += new System.EventHandler(this.usunFiltrButton_Click);
            // 
            // daneButton
            // 
            this.daneButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.daneButton.Name = "daneButton";
            this.daneButton.Text = "Данные покупателя";
            this.daneButton.Click += new System.EventHandler(this.daneButton_Click);
            // 
            // koszykLabel
            // 
            this.koszykLabel.Name = "koszykLabel";
            this.koszykLabel.Text = "Корзина: 0";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.liczbaRekordowLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1200, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // liczbaRekordowLabel
            // 
            this.liczbaRekordowLabel.Name = "liczbaRekordowLabel";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(1200, 553);
            this.splitContainer1.SplitterDistance = 800;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeight = 47;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPRODUCENT,
            this.colMODEL,
            this.colVEHICLE,
            this.colENGINE,
            this.colCCM,
            this.colFUEL,
            this.colPOWER,
            this.colTURBOTYPE,
            this.colTURBONO,
            this.colZAMIENNIK,
            this.colZAMIENNIK2,
            this.colOEM,
            this.colYEAR,
            this.colDESC});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(1200, 553);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            // 
            // colPRODUCENT
            // 
            this.colPRODUCENT.DataPropertyName = "producentName";
            this.colPRODUCENT.Name = "colPRODUCENT";
            this.colPRODUCENT.ReadOnly = true;
            // 
            // colMODEL
            // 
            this.colMODEL.DataPropertyName = "modelName";
            this.colMODEL.Name = "colMODEL";
            this.colMODEL.ReadOnly = true;
            // 
            // colVEHICLE
            // 
            this.colVEHICLE.DataPropertyName = "vehicleName";
            this.colVEHICLE.Name = "colVEHICLE";
            this.colVEHICLE.ReadOnly = true;
            // 
            // colENGINE
            // 
            this.colENGINE.DataPropertyName = "engineName";
            this.colENGINE.Name = "colENGINE";
            this.colENGINE.ReadOnly = true;
            // 
            // colCCM
            // 
            this.colCCM.DataPropertyName = "ccmName";
            this.colCCM.Name = "colCCM";
            this.colCCM.ReadOnly = true;
            // 
            // colFUEL
            // 
            this.colFUEL.DataPropertyName = "fuelName";
            this.colFUEL.Name = "colFUEL";
            this.colFUEL.ReadOnly = true;
            // 
            // colPOWER
            // 
            this.colPOWER.DataPropertyName = "powerName";
            this.colPOWER.Name = "colPOWER";
            this.colPOWER.ReadOnly = true;
            // 
            // colTURBOTYPE
            // 
            this.colTURBOTYPE.DataPropertyName = "turboTypeName";
            this.colTURBOTYPE.Name = "colTURBOTYPE";
            this.colTURBOTYPE.ReadOnly = true;
            // 
            // colTURBONO
            // 
            this.colTURBONO.DataPropertyName = "turbonoName";
            this.colTURBONO.Name = "colTURBONO";
            this.colTURBONO.ReadOnly = true;
            // 
            // colZAMIENNIK
            // 
            this.colZAMIENNIK.DataPropertyName = "zamiennikName";
            this.colZAMIENNIK.Name = "colZAMIENNIK";
            this.colZAMIENNIK.ReadOnly = true;
            // 
            // colZAMIENNIK2
            // 
            this.colZAMIENNIK2.DataPropertyName = "zamiennik2Name";
            this.colZAMIENNIK2.Name = "colZAMIENNIK2";
            this.colZAMIENNIK2.ReadOnly = true;
            // 
            // colOEM
            // 
            this.colOEM.DataPropertyName = "oemName";
            this.colOEM.Name = "colOEM";
            this.colOEM.ReadOnly = true;
            // 
            // colYEAR
            // 
            this.colYEAR.DataPropertyName = "yearName";
            this.colYEAR.Name = "colYEAR";
            this.colYEAR.ReadOnly = true;
            // 
            // colDESC
            // 
            this.colDESC.DataPropertyName = "descName";
            this.colDESC.Name = "colDESC";
            this.colDESC.ReadOnly = true;
            // 
            // ClientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = global::PowerFinder.Properties.Resources.PowerFinder;
            this.Name = "ClientForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Power Finder";
            this.Shown += new System.EventHandler(this.ClientForm_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton usunFiltrButton;
        private System.Windows.Forms.ToolStripButton daneButton;
        private System.Windows.Forms.ToolStripLabel koszykLabel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel liczbaRekordowLabel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colPRODUCENT;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colMODEL;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colVEHICLE;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colENGINE;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colCCM;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colFUEL;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colPOWER;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colTURBOTYPE;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colTURBONO;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colZAMIENNIK;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colZAMIENNIK2;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colOEM;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colYEAR;
        private MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn colDESC;
    }
}
