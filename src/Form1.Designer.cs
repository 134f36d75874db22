namespace ConfiguradorImpressoras
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox gbAutenticacao;
        private System.Windows.Forms.Button btnListar;
        private System.Windows.Forms.TextBox edSenha;
        private System.Windows.Forms.TextBox edLogin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnInstalarImpressora;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox edPesquisa;
        private System.Windows.Forms.TreeView listaImpressoras;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnRemoverImpressora;
        private System.Windows.Forms.ListBox lbImpressorasLocais;
        private System.Windows.Forms.Label lbAlteracoes;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lbAvisoAutenticacao;
        private System.Windows.Forms.ToolTip toolTipPesquisa;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbAutenticacao = new System.Windows.Forms.GroupBox();
            this.btnListar = new System.Windows.Forms.Button();
            this.edSenha = new System.Windows.Forms.TextBox();
            this.edLogin = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnInstalarImpressora = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.edPesquisa = new System.Windows.Forms.TextBox();
            this.listaImpressoras = new System.Windows.Forms.TreeView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnRemoverImpressora = new System.Windows.Forms.Button();
            this.lbImpressorasLocais = new System.Windows.Forms.ListBox();
            this.lbAlteracoes = new System.Windows.Forms.Label();
            this.lbAvisoAutenticacao = new System.Windows.Forms.Label();
            this.toolTipPesquisa = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbAutenticacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(366, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // gbAutenticacao
            // 
            this.gbAutenticacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAutenticacao.Controls.Add(this.btnListar);
            this.gbAutenticacao.Controls.Add(this.edSenha);
            this.gbAutenticacao.Controls.Add(this.edLogin);
            this.gbAutenticacao.Controls.Add(this.label4);
            this.gbAutenticacao.Controls.Add(this.label5);
            this.gbAutenticacao.Location = new System.Drawing.Point(12, 97);
            this.gbAutenticacao.Name = "gbAutenticacao";
            this.gbAutenticacao.Size = new System.Drawing.Size(634, 76);
            this.gbAutenticacao.TabIndex = 11;
            this.gbAutenticacao.TabStop = false;
            this.gbAutenticacao.Text = "Autenticação";
            // 
            // btnListar
            // 
            this.btnListar.Image = ((System.Drawing.Image)(resources.GetObject("btnListar.Image")));
            this.btnListar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnListar.Location = new System.Drawing.Point(365, 27);
            this.btnListar.Name = "btnListar";
            this.btnListar.Size = new System.Drawing.Size(172, 23);
            this.btnListar.TabIndex = 8;
            this.btnListar.Text = "Buscar impressoras";
            this.btnListar.UseVisualStyleBackColor = true;
            this.btnListar.Click += new System.EventHandler(this.btnListar_Click);
            // 
            // edSenha
            // 
            this.edSenha.Location = new System.Drawing.Point(116, 47);
            this.edSenha.Name = "edSenha";
            this.edSenha.PasswordChar = '*';
            this.edSenha.Size = new System.Drawing.Size(232, 20);
            this.edSenha.TabIndex = 7;
            this.edSenha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edSenha_KeyDown);
            // 
            // edLogin
            // 
            this.edLogin.Location = new System.Drawing.Point(116, 19);
            this.edLogin.Name = "edLogin";
            this.edLogin.Size = new System.Drawing.Size(232, 20);
            this.edLogin.TabIndex = 6;
            this.edLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edLogin_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(68, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Senha:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(73, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Login:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 202);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1MinSize = 50;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer1.Size = new System.Drawing.Size(637, 320);
            this.splitContainer1.SplitterDistance = 351;
            this.splitContainer1.TabIndex = 15;
            this.splitContainer1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.btnInstalarImpressora);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.edPesquisa);
            this.groupBox2.Controls.Add(this.listaImpressoras);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(345, 314);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Impressoras disponíveis";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(316, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 19);
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // btnInstalarImpressora
            // 
            this.btnInstalarImpressora.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstalarImpressora.Image = ((System.Drawing.Image)(resources.GetObject("btnInstalarImpressora.Image")));
            this.btnInstalarImpressora.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInstalarImpressora.Location = new System.Drawing.Point(124, 279);
            this.btnInstalarImpressora.Name = "btnInstalarImpressora";
            this.btnInstalarImpressora.Size = new System.Drawing.Size(215, 29);
            this.btnInstalarImpressora.TabIndex = 13;
            this.btnInstalarImpressora.Text = "Adicionar impressora selecionada";
            this.btnInstalarImpressora.UseVisualStyleBackColor = true;
            this.btnInstalarImpressora.Click += new System.EventHandler(this.btnInstalarImpressora_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Buscar:";
            // 
            // edPesquisa
            // 
            this.edPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edPesquisa.Location = new System.Drawing.Point(55, 19);
            this.edPesquisa.Name = "edPesquisa";
            this.edPesquisa.Size = new System.Drawing.Size(258, 20);
            this.edPesquisa.TabIndex = 11;
            this.edPesquisa.TextChanged += new System.EventHandler(this.edPesquisa_TextChanged);
            this.edPesquisa.Enter += new System.EventHandler(this.edPesquisa_Enter);
            this.edPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edPesquisa_KeyDown);
            // 
            // listaImpressoras
            // 
            this.listaImpressoras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaImpressoras.HideSelection = false;
            this.listaImpressoras.Location = new System.Drawing.Point(6, 45);
            this.listaImpressoras.Name = "listaImpressoras";
            this.listaImpressoras.Size = new System.Drawing.Size(333, 228);
            this.listaImpressoras.TabIndex = 9;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnRemoverImpressora);
            this.groupBox3.Controls.Add(this.lbImpressorasLocais);
            this.groupBox3.Location = new System.Drawing.Point(4, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(275, 314);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Impressoras instaladas neste computador";
            // 
            // btnRemoverImpressora
            // 
            this.btnRemoverImpressora.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoverImpressora.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoverImpressora.Image")));
            this.btnRemoverImpressora.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoverImpressora.Location = new System.Drawing.Point(57, 279);
            this.btnRemoverImpressora.Name = "btnRemoverImpressora";
            this.btnRemoverImpressora.Size = new System.Drawing.Size(212, 29);
            this.btnRemoverImpressora.TabIndex = 1;
            this.btnRemoverImpressora.Text = "Remover impressora selecionada";
            this.btnRemoverImpressora.UseVisualStyleBackColor = true;
            this.btnRemoverImpressora.Click += new System.EventHandler(this.btnRemoverImpressora_Click);
            // 
            // lbImpressorasLocais
            // 
            this.lbImpressorasLocais.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImpressorasLocais.FormattingEnabled = true;
            this.lbImpressorasLocais.Location = new System.Drawing.Point(6, 22);
            this.lbImpressorasLocais.Name = "lbImpressorasLocais";
            this.lbImpressorasLocais.Size = new System.Drawing.Size(263, 251);
            this.lbImpressorasLocais.TabIndex = 0;
            // 
            // lbAlteracoes
            // 
            this.lbAlteracoes.AutoSize = true;
            this.lbAlteracoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAlteracoes.Location = new System.Drawing.Point(150, 178);
            this.lbAlteracoes.Name = "lbAlteracoes";
            this.lbAlteracoes.Size = new System.Drawing.Size(427, 17);
            this.lbAlteracoes.TabIndex = 18;
            this.lbAlteracoes.Text = "Aplicando as alterações, por favor aguarde um instante...";
            this.lbAlteracoes.Visible = false;
            // 
            // lbAvisoAutenticacao
            // 
            this.lbAvisoAutenticacao.AutoSize = true;
            this.lbAvisoAutenticacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAvisoAutenticacao.Location = new System.Drawing.Point(71, 255);
            this.lbAvisoAutenticacao.Name = "lbAvisoAutenticacao";
            this.lbAvisoAutenticacao.Size = new System.Drawing.Size(519, 24);
            this.lbAvisoAutenticacao.TabIndex = 19;
            this.lbAvisoAutenticacao.Text = "Autentique-se para buscar as impressoras disponíveis.";
            // 
            // toolTipPesquisa
            // 
            this.toolTipPesquisa.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 534);
            this.Controls.Add(this.lbAvisoAutenticacao);
            this.Controls.Add(this.lbAlteracoes);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.gbAutenticacao);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurador de impressoras";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbAutenticacao.ResumeLayout(false);
            this.gbAutenticacao.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
