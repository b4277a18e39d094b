namespace customer_interfaces
{
    partial class FrmTestTickets
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTestTickets));
            this.option1 = new System.Windows.Forms.RadioButton();
            this.option2 = new System.Windows.Forms.RadioButton();
            this.option3 = new System.Windows.Forms.RadioButton();
            this.option4 = new System.Windows.Forms.RadioButton();
            this.option5 = new System.Windows.Forms.RadioButton();
            this.option6 = new System.Windows.Forms.RadioButton();
            this.option7 = new System.Windows.Forms.RadioButton();
            this.option8 = new System.Windows.Forms.RadioButton();
            this.option9 = new System.Windows.Forms.RadioButton();
            this.option10 = new System.Windows.Forms.RadioButton();
            this.CmdOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.number_of_tickets = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // option1
            // 
            this.option1.AutoSize = true;
            this.option1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option1.Location = new System.Drawing.Point(12, 12);
            this.option1.Name = "option1";
            this.option1.Size = new System.Drawing.Size(14, 13);
            this.option1.TabIndex = 0;
            this.option1.TabStop = true;
            this.option1.UseVisualStyleBackColor = true;
            // 
            // option2
            // 
            this.option2.AutoSize = true;
            this.option2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option2.Location = new System.Drawing.Point(12, 47);
            this.option2.Name = "option2";
            this.option2.Size = new System.Drawing.Size(14, 13);
            this.option2.TabIndex = 1;
            this.option2.TabStop = true;
            this.option2.UseVisualStyleBackColor = true;
            // 
            // option3
            // 
            this.option3.AutoSize = true;
            this.option3.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option3.Location = new System.Drawing.Point(12, 84);
            this.option3.Name = "option3";
            this.option3.Size = new System.Drawing.Size(14, 13);
            this.option3.TabIndex = 2;
            this.option3.TabStop = true;
            this.option3.UseVisualStyleBackColor = true;
            // 
            // option4
            // 
            this.option4.AutoSize = true;
            this.option4.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option4.Location = new System.Drawing.Point(12, 120);
            this.option4.Name = "option4";
            this.option4.Size = new System.Drawing.Size(14, 13);
            this.option4.TabIndex = 3;
            this.option4.TabStop = true;
            this.option4.UseVisualStyleBackColor = true;
            // 
            // option5
            // 
            this.option5.AutoSize = true;
            this.option5.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option5.Location = new System.Drawing.Point(12, 157);
            this.option5.Name = "option5";
            this.option5.Size = new System.Drawing.Size(14, 13);
            this.option5.TabIndex = 4;
            this.option5.TabStop = true;
            this.option5.UseVisualStyleBackColor = true;
            // 
            // option6
            // 
            this.option6.AutoSize = true;
            this.option6.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option6.Location = new System.Drawing.Point(149, 12);
            this.option6.Name = "option6";
            this.option6.Size = new System.Drawing.Size(14, 13);
            this.option6.TabIndex = 5;
            this.option6.TabStop = true;
            this.option6.UseVisualStyleBackColor = true;
            // 
            // option7
            // 
            this.option7.AutoSize = true;
            this.option7.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option7.Location = new System.Drawing.Point(149, 47);
            this.option7.Name = "option7";
            this.option7.Size = new System.Drawing.Size(14, 13);
            this.option7.TabIndex = 6;
            this.option7.TabStop = true;
            this.option7.UseVisualStyleBackColor = true;
            // 
            // option8
            // 
            this.option8.AutoSize = true;
            this.option8.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option8.Location = new System.Drawing.Point(149, 84);
            this.option8.Name = "option8";
            this.option8.Size = new System.Drawing.Size(14, 13);
            this.option8.TabIndex = 7;
            this.option8.TabStop = true;
            this.option8.UseVisualStyleBackColor = true;
            // 
            // option9
            // 
            this.option9.AutoSize = true;
            this.option9.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option9.Location = new System.Drawing.Point(149, 120);
            this.option9.Name = "option9";
            this.option9.Size = new System.Drawing.Size(14, 13);
            this.option9.TabIndex = 8;
            this.option9.TabStop = true;
            this.option9.UseVisualStyleBackColor = true;
            // 
            // option10
            // 
            this.option10.AutoSize = true;
            this.option10.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.option10.Location = new System.Drawing.Point(149, 157);
            this.option10.Name = "option10";
            this.option10.Size = new System.Drawing.Size(14, 13);
            this.option10.TabIndex = 9;
            this.option10.TabStop = true;
            this.option10.UseVisualStyleBackColor = true;
            // 
            // CmdOk
            // 
            this.CmdOk.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdOk.Location = new System.Drawing.Point(101, 231);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(75, 23);
            this.CmdOk.TabIndex = 10;
            this.CmdOk.Text = "Send";
            this.CmdOk.UseVisualStyleBackColor = false;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(31, 194);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 16);
            this.label1.TabIndex = 12;
            this.label1.Text = "Number Of Tickets";
            // 
            // number_of_tickets
            // 
            this.number_of_tickets.Location = new System.Drawing.Point(149, 191);
            this.number_of_tickets.Name = "number_of_tickets";
            this.number_of_tickets.Size = new System.Drawing.Size(85, 20);
            this.number_of_tickets.TabIndex = 13;
            this.number_of_tickets.Text = "1";
            this.number_of_tickets.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FrmTestTickets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.number_of_tickets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmdOk);
            this.Controls.Add(this.option10);
            this.Controls.Add(this.option9);
            this.Controls.Add(this.option8);
            this.Controls.Add(this.option7);
            this.Controls.Add(this.option6);
            this.Controls.Add(this.option5);
            this.Controls.Add(this.option4);
            this.Controls.Add(this.option3);
            this.Controls.Add(this.option2);
            this.Controls.Add(this.option1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTestTickets";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Send Test Tickets to Printer";
            this.Load += new System.EventHandler(this.FrmTestTickets_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RadioButton option1;
        private System.Windows.Forms.RadioButton option2;
        private System.Windows.Forms.RadioButton option3;
        private System.Windows.Forms.RadioButton option4;
        private System.Windows.Forms.RadioButton option5;
        private System.Windows.Forms.RadioButton option6;
        private System.Windows.Forms.RadioButton option7;
        private System.Windows.Forms.RadioButton option8;
        private System.Windows.Forms.RadioButton option9;
        private System.Windows.Forms.RadioButton option10;
        private System.Windows.Forms.Button CmdOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox number_of_tickets;
    }
}
