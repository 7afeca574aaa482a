namespace PowerFinder
{
    partial class DaneForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaneForm));
            this.nazwaText = new System.Windows.Forms.TextBox();
            this.ulicaText = new System.Windows.Forms.TextBox();
            this.kodText = new System.Windows.Forms.TextBox();
            this.miastoText = new System.Windows.Forms.TextBox();
            this.emailText = new System.Windows.Forms.TextBox();
            this.kontaktText = new System.Windows.Forms.TextBox();
            this.telKontaktText = new System.Windows.Forms.TextBox();
            this.zamknijButton = new System.Windows.Forms.Button();
            System.Windows.Forms.Label nazwa_firmyLabel;
            System.Windows.Forms.Label ulicaLabel;
            System.Windows.Forms.Label kod_pocztowyLabel;
            System.Windows.Forms.Label miastoLabel;
            System.Windows.Forms.Label emailLabel;
            System.Windows.Forms.Label kontaktLabel;
            System.Windows.Forms.Label telKontaktLabel;
            nazwa_firmyLabel = new System.Windows.Forms.Label();
            ulicaLabel = new System.Windows.Forms.Label();
            kod_pocztowyLabel = new System.Windows.Forms.Label();
            miastoLabel = new System.Windows.Forms.Label();
            emailLabel = new System.Windows.Forms.Label();
            kontaktLabel = new System.Windows.Forms.Label();
            telKontaktLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // nazwa_firmyLabel
            // 
            nazwa_firmyLabel.AutoSize = true;
            nazwa_firmyLabel.Location = new System.Drawing.Point(20, 26);
            nazwa_firmyLabel.Name = "nazwa_firmyLabel";
            nazwa_firmyLabel.Size = new System.Drawing.Size(113, 13);
            nazwa_firmyLabel.TabIndex = 1;
            nazwa_firmyLabel.Text = "Название компании:";
            // 
            // ulicaLabel
            // 
            ulicaLabel.AutoSize = true;
            ulicaLabel.Location = new System.Drawing.Point(20, 52);
            ulicaLabel.Name = "ulicaLabel";
            ulicaLabel.Size = new System.Drawing.Size(42, 13);
            ulicaLabel.TabIndex = 3;
            ulicaLabel.Text = "Улица:";
            // 
            // kod_pocztowyLabel
            // 
            kod_pocztowyLabel.AutoSize = true;
            kod_pocztowyLabel.Location = new System.Drawing.Point(20, 78);
            kod_pocztowyLabel.Name = "kod_pocztowyLabel";
            kod_pocztowyLabel.Size = new System.Drawing.Size(99, 13);
            kod_pocztowyLabel.TabIndex = 5;
            kod_pocztowyLabel.Text = "Почтовый индекс:";
            // 
            // miastoLabel
            // 
            miastoLabel.AutoSize = true;
            miastoLabel.Location = new System.Drawing.Point(20, 108);
            miastoLabel.Name = "miastoLabel";
            miastoLabel.Size = new System.Drawing.Size(40, 13);
            miastoLabel.TabIndex = 7;
            miastoLabel.Text = "Город:";
            // 
            // emailLabel
            // 
            emailLabel.AutoSize = true;
            emailLabel.Location = new System.Drawing.Point(20, 134);
            emailLabel.Name = "emailLabel";
            emailLabel.Size = new System.Drawing.Size(35, 13);
            emailLabel.TabIndex = 9;
            emailLabel.Text = "Email:";
            // 
            // kontaktLabel
            // 
            kontaktLabel.AutoSize = true;
            kontaktLabel.Location = new System.Drawing.Point(19, 163);
            kontaktLabel.Name = "kontaktLabel";
            kontaktLabel.Size = new System.Drawing.Size(96, 13);
            kontaktLabel.TabIndex = 19;
            kontaktLabel.Text = "Контактное лицо:";
            // 
            // telKontaktLabel
            // 
            telKontaktLabel.AutoSize = true;
            telKontaktLabel.Location = new System.Drawing.Point(19, 189);
            telKontaktLabel.Name = "telKontaktLabel";
            telKontaktLabel.Size = new System.Drawing.Size(148, 13);
            telKontaktLabel.TabIndex = 20;
            telKontaktLabel.Text = "Телефон контактного лица:";
            // 
            // nazwaText
            // 
            this.nazwaText.Location = new System.Drawing.Point(197, 19);
            this.nazwaText.Name = "nazwaText";
            this.nazwaText.Size = new System.Drawing.Size(227, 20);
            this.nazwaText.TabIndex = 12;
            // 
            // ulicaText
            // 
            this.ulicaText.Location = new System.Drawing.Point(197, 49);
            this.ulicaText.Name = "ulicaText";
            this.ulicaText.Size = new System.Drawing.Size(227, 20);
            this.ulicaText.TabIndex = 13;
            // 
            // kodText
            // 
            this.kodText.Location = new System.Drawing.Point(197, 78);
            this.kodText.Name = "kodText";
            this.kodText.Size = new System.Drawing.Size(227, 20);
            this.kodText.TabIndex = 14;
            // 
            // miastoText
            // 
            this.miastoText.Location = new System.Drawing.Point(197, 108);
            this.miastoText.Name = "miastoText";
            this.miastoText.Size = new System.Drawing.Size(227, 20);
            this.miastoText.TabIndex = 15;
            // 
            // emailText
            // 
            this.emailText.Location = new System.Drawing.Point(197, 134);
            this.emailText.Name = "emailText";
            this.emailText.Size = new System.Drawing.Size(227, 20);
            this.emailText.TabIndex = 17;
            // 
            // kontaktText
            // 
            this.kontaktText.Location = new System.Drawing.Point(197, 160);
            this.kontaktText.Name = "kontaktText";
            this.kontaktText.Size = new System.Drawing.Size(227, 20);
            this.kontaktText.TabIndex = 18;
            // 
            // telKontaktText
            // 
            this.telKontaktText.Location = new System.Drawing.Point(197, 186);
            this.telKontaktText.Name = "telKontaktText";
            this.telKontaktText.Size = new System.Drawing.Size(227, 20);
            this.telKontaktText.TabIndex = 19;
            // 
            // zamknijButton
            // 
            this.zamknijButton.Location = new System.Drawing.Point(349, 216);
            this.zamknijButton.Name = "zamknijButton";
            this.zamknijButton.Size = new System.Drawing.Size(75, 23);
            this.zamknijButton.TabIndex = 11;
            this.zamknijButton.Text = "Закрой";
            this.zamknijButton.UseVisualStyleBackColor = true;
            this.zamknijButton.Click += new System.EventHandler(this.zamknijButton_Click);
            // 
            // DaneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 251);
            this.Controls.Add(telKontaktLabel);
            this.Controls.Add(kontaktLabel);
            this.Controls.Add(this.telKontaktText);
            this.Controls.Add(this.kontaktText);
            this.Controls.Add(this.emailText);
            this.Controls.Add(this.miastoText);
            this.Controls.Add(this.kodText);
            this.Controls.Add(this.ulicaText);
            this.Controls.Add(this.nazwaText);
            this.Controls.Add(this.zamknijButton);
            this.Controls.Add(nazwa_firmyLabel);
            this.Controls.Add(ulicaLabel);
            this.Controls.Add(kod_pocztowyLabel);
            this.Controls.Add(miastoLabel);
            this.Controls.Add(emailLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DaneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Данные покупателя";
            this.Load += new System.EventHandler(this.DaneForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox nazwaText;
        private System.Windows.Forms.TextBox ulicaText;
        private System.Windows.Forms.TextBox kodText;
        private System.Windows.Forms.TextBox miastoText;
        private System.Windows.Forms.TextBox emailText;
        private System.Windows.Forms.TextBox kontaktText;
        private System.Windows.Forms.TextBox telKontaktText;
        private System.Windows.Forms.Button zamknijButton;
    }
}
