/*
 * Describes the pick-load window's layout only: three selection-only drop-downs, captions, value
 * labels and an Accept button at fixed pixel positions. PickLoad passes this type to its GwenForm
 * base and declares fields with the same control names.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace enRAGEd_Trucking.UI
{
    public class PickLoad_Template : Form
    {
        private IContainer components = null;

        private ComboBox cb_Load;
        private ComboBox cb_Loading;
        private ComboBox cb_Dest;

        private Label lb_Load;
        private Label lb_LdSpot;
        private Label lb_Dest;
        private Label lb_Summary;
        private Label lb_DistLd;
        private Label lb_Income;

        private Button btn_Accept;

        private Label lb_CurrTrail;
        private Label lb_CurrTrail_e;

        private Label lb_Income_e;

        private Label lb_DistLd_e;

        private Label lb_DistDeliv_e;

        private Label lb_DistDeliv;

        private Label lb_CurrTruck;

        private Label lb_CurrTruck_e;

        public PickLoad_Template() { InitializeComponent(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets each one's properties, then adds them all to Controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_Load = new System.Windows.Forms.ComboBox();
            this.cb_Loading = new System.Windows.Forms.ComboBox();
            this.cb_Dest = new System.Windows.Forms.ComboBox();
            this.lb_Load = new System.Windows.Forms.Label();
            this.lb_LdSpot = new System.Windows.Forms.Label();
            this.lb_Dest = new System.Windows.Forms.Label();
            this.lb_Summary = new System.Windows.Forms.Label();
            this.lb_DistLd = new System.Windows.Forms.Label();
            this.lb_Income = new System.Windows.Forms.Label();
            this.btn_Accept = new System.Windows.Forms.Button();
            this.lb_CurrTrail = new System.Windows.Forms.Label();
            this.lb_CurrTrail_e = new System.Windows.Forms.Label();
            this.lb_Income_e = new System.Windows.Forms.Label();
            this.lb_DistLd_e = new System.Windows.Forms.Label();
            this.lb_DistDeliv_e = new System.Windows.Forms.Label();
            this.lb_DistDeliv = new System.Windows.Forms.Label();
            this.lb_CurrTruck = new System.Windows.Forms.Label();
            this.lb_CurrTruck_e = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cb_Load
            // 
            this.cb_Load.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Load.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.cb_Load.FormattingEnabled = true;
            this.cb_Load.Location = new System.Drawing.Point(8, 77);
            this.cb_Load.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Load.Name = "cb_Load";
            this.cb_Load.Size = new System.Drawing.Size(240, 25);
            this.cb_Load.TabIndex = 0;
            // 
            // cb_Loading
            // 
            this.cb_Loading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Loading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.cb_Loading.FormattingEnabled = true;
            this.cb_Loading.Location = new System.Drawing.Point(8, 128);
            this.cb_Loading.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Loading.Name = "cb_Loading";
            this.cb_Loading.Size = new System.Drawing.Size(240, 25);
            this.cb_Loading.TabIndex = 1;
            // 
            // cb_Dest
            // 
            this.cb_Dest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Dest.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.cb_Dest.FormattingEnabled = true;
            this.cb_Dest.Location = new System.Drawing.Point(8, 182);
            this.cb_Dest.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Dest.Name = "cb_Dest";
            this.cb_Dest.Size = new System.Drawing.Size(240, 25);
            this.cb_Dest.TabIndex = 2;
            // 
            // lb_Load
            // 
            this.lb_Load.AutoSize = true;
            this.lb_Load.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Load.Location = new System.Drawing.Point(11, 58);
            this.lb_Load.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Load.Name = "lb_Load";
            this.lb_Load.Size = new System.Drawing.Size(40, 17);
            this.lb_Load.TabIndex = 3;
            this.lb_Load.Text = "Load";
            // 
            // lb_LdSpot
            // 
            this.lb_LdSpot.AutoSize = true;
            this.lb_LdSpot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_LdSpot.Location = new System.Drawing.Point(11, 109);
            this.lb_LdSpot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_LdSpot.Name = "lb_LdSpot";
            this.lb_LdSpot.Size = new System.Drawing.Size(90, 17);
            this.lb_LdSpot.TabIndex = 4;
            this.lb_LdSpot.Text = "Loading spot";
            // 
            // lb_Dest
            // 
            this.lb_Dest.AutoSize = true;
            this.lb_Dest.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Dest.Location = new System.Drawing.Point(11, 163);
            this.lb_Dest.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Dest.Name = "lb_Dest";
            this.lb_Dest.Size = new System.Drawing.Size(79, 17);
            this.lb_Dest.TabIndex = 5;
            this.lb_Dest.Text = "Destination";
            // 
            // lb_Summary
            // 
            this.lb_Summary.AutoSize = true;
            this.lb_Summary.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Summary.Location = new System.Drawing.Point(11, 220);
            this.lb_Summary.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Summary.Name = "lb_Summary";
            this.lb_Summary.Size = new System.Drawing.Size(71, 17);
            this.lb_Summary.TabIndex = 6;
            this.lb_Summary.Text = "Summary:";
            // 
            // lb_DistLd
            // 
            this.lb_DistLd.AutoSize = true;
            this.lb_DistLd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_DistLd.Location = new System.Drawing.Point(12, 237);
            this.lb_DistLd.Name = "lb_DistLd";
            this.lb_DistLd.Size = new System.Drawing.Size(168, 17);
            this.lb_DistLd.TabIndex = 7;
            this.lb_DistLd.Text = "Distance to loading point:";
            // 
            // lb_Income
            // 
            this.lb_Income.AutoSize = true;
            this.lb_Income.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Income.Location = new System.Drawing.Point(12, 271);
            this.lb_Income.Name = "lb_Income";
            this.lb_Income.Size = new System.Drawing.Size(57, 17);
            this.lb_Income.TabIndex = 8;
            this.lb_Income.Text = "Income:";
            // 
            // btn_Accept
            // 
            this.btn_Accept.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_Accept.Location = new System.Drawing.Point(173, 304);
            this.btn_Accept.Name = "btn_Accept";
            this.btn_Accept.Size = new System.Drawing.Size(75, 41);
            this.btn_Accept.TabIndex = 9;
            this.btn_Accept.Text = "Accept";
            this.btn_Accept.UseVisualStyleBackColor = true;
            // 
            // lb_CurrTrail
            // 
            this.lb_CurrTrail.AutoSize = true;
            this.lb_CurrTrail.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_CurrTrail.Location = new System.Drawing.Point(5, 28);
            this.lb_CurrTrail.Name = "lb_CurrTrail";
            this.lb_CurrTrail.Size = new System.Drawing.Size(99, 17);
            this.lb_CurrTrail.TabIndex = 10;
            this.lb_CurrTrail.Text = "Current trailer:";
            // 
            // lb_CurrTrail_e
            // 
            this.lb_CurrTrail_e.AutoSize = true;
            this.lb_CurrTrail_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_CurrTrail_e.Location = new System.Drawing.Point(110, 28);
            this.lb_CurrTrail_e.Name = "lb_CurrTrail_e";
            this.lb_CurrTrail_e.Size = new System.Drawing.Size(40, 17);
            this.lb_CurrTrail_e.TabIndex = 11;
            this.lb_CurrTrail_e.Text = "none";
            // 
            // lb_Income_e
            // 
            this.lb_Income_e.AutoSize = true;
            this.lb_Income_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Income_e.Location = new System.Drawing.Point(65, 271);
            this.lb_Income_e.Name = "lb_Income_e";
            this.lb_Income_e.Size = new System.Drawing.Size(16, 17);
            this.lb_Income_e.TabIndex = 12;
            this.lb_Income_e.Text = "0";
            // 
            // lb_DistLd_e
            // 
            this.lb_DistLd_e.AutoSize = true;
            this.lb_DistLd_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_DistLd_e.Location = new System.Drawing.Point(186, 237);
            this.lb_DistLd_e.Name = "lb_DistLd_e";
            this.lb_DistLd_e.Size = new System.Drawing.Size(16, 17);
            this.lb_DistLd_e.TabIndex = 13;
            this.lb_DistLd_e.Text = "0";
            // 
            // lb_DistDeliv_e
            // 
            this.lb_DistDeliv_e.AutoSize = true;
            this.lb_DistDeliv_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_DistDeliv_e.Location = new System.Drawing.Point(154, 254);
            this.lb_DistDeliv_e.Name = "lb_DistDeliv_e";
            this.lb_DistDeliv_e.Size = new System.Drawing.Size(16, 17);
            this.lb_DistDeliv_e.TabIndex = 14;
            this.lb_DistDeliv_e.Text = "0";
            // 
            // lb_DistDeliv
            // 
            this.lb_DistDeliv.AutoSize = true;
            this.lb_DistDeliv.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_DistDeliv.Location = new System.Drawing.Point(12, 254);
            this.lb_DistDeliv.Name = "lb_DistDeliv";
            this.lb_DistDeliv.Size = new System.Drawing.Size(136, 17);
            this.lb_DistDeliv.TabIndex = 15;
            this.lb_DistDeliv.Text = "Distance of delivery:";
            // 
            // lb_CurrTruck
            // 
            this.lb_CurrTruck.AutoSize = true;
            this.lb_CurrTruck.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_CurrTruck.Location = new System.Drawing.Point(5, 9);
            this.lb_CurrTruck.Name = "lb_CurrTruck";
            this.lb_CurrTruck.Size = new System.Drawing.Size(94, 17);
            this.lb_CurrTruck.TabIndex = 16;
            this.lb_CurrTruck.Text = "Current truck:";
            // 
            // lb_CurrTruck_e
            // 
            this.lb_CurrTruck_e.AutoSize = true;
            this.lb_CurrTruck_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_CurrTruck_e.Location = new System.Drawing.Point(105, 9);
            this.lb_CurrTruck_e.Name = "lb_CurrTruck_e";
            this.lb_CurrTruck_e.Size = new System.Drawing.Size(40, 17);
            this.lb_CurrTruck_e.TabIndex = 17;
            this.lb_CurrTruck_e.Text = "none";
            // 
            // PickLoad_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 359);
            this.Controls.Add(this.lb_CurrTruck_e);
            this.Controls.Add(this.lb_CurrTruck);
            this.Controls.Add(this.lb_DistDeliv);
            this.Controls.Add(this.lb_DistDeliv_e);
            this.Controls.Add(this.lb_DistLd_e);
            this.Controls.Add(this.lb_Income_e);
            this.Controls.Add(this.lb_CurrTrail_e);
            this.Controls.Add(this.lb_CurrTrail);
            this.Controls.Add(this.btn_Accept);
            this.Controls.Add(this.lb_Income);
            this.Controls.Add(this.lb_DistLd);
            this.Controls.Add(this.lb_Summary);
            this.Controls.Add(this.lb_Dest);
            this.Controls.Add(this.lb_LdSpot);
            this.Controls.Add(this.lb_Load);
            this.Controls.Add(this.cb_Dest);
            this.Controls.Add(this.cb_Loading);
            this.Controls.Add(this.cb_Load);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PickLoad_Template";
            this.Text = "Pick load";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
