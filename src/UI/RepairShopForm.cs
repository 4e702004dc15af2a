/*
 * Shows a repair window for the player's current vehicle and its trailer, priced by a RepairShop.
 * The constructor stores the shop and passes the WinForms template type to GwenForm.
 * InitializeLayout then reads the vehicles, fills the percentage and cost labels through
 * UpdateVehsStats, shows the per-percent prices and attaches the button handlers. Each repair
 * click restores a vehicle, charges the cost cached by the latest UpdateVehsStats call and
 * refreshes the labels.
 */
using Gwen.Control;
using Rage;
using Rage.Forms;
using enRAGEd_Trucking.Classes;

namespace enRAGEd_Trucking.UI
{
    /// <summary>
    /// Its Gwen control fields share names with the template's controls and are used without being
    /// assigned here.
    /// </summary>
    internal class RepairShopForm : GwenForm
    {
        private Button btn_RepTrailer;
        private Button btn_RepTruck;
        private Label lb_Truck;
        private Label lb_Tru_Health;
        private Label lb_Tru_EHealth;
        private Label lb_Tru_FTHealth;
        private Label lb_Tra_Health;
        private Label lb_Trailer;
        private Label lb_Truck_Cost;
        private Label lb_Tra_Cost;
        private Label lb_Tru_H_e;
        private Label lb_Tru_EH_e;
        private Label lb_Tru_FTH_e;
        private Label lb_Tra_H_e;
        private Label lb_Truck_Cost_e;
        private Label lb_Tra_Cost_e;
        private Label lb_Prices;
        private Label lb_P_TruH_e;
        private Label lb_P_TruEH_e;
        private Label lb_P_TruFTH_e;
        private Label lb_P_TraH_e;

        /// <summary>
        /// Supplies the per-percent prices used both for display and for the cost totals.
        /// </summary>
        private RepairShop rsRepairShop;
        /// <summary>
        /// Cached totals, valid only as of the latest UpdateVehsStats call; the click handlers
        /// charge these amounts.
        /// </summary>
        private int iTruckRepCost;
        private int iTrailerRepCost;
        private Vehicle vTruck;
        private Vehicle vTrailer;

        public override void InitializeLayout()
        {
            base.InitializeLayout();

            // Pins the form to the left edge and centres it vertically, e.g. screen height 1080
            // and form height 300 give y = 540 - 150 = 390.
            Position = new System.Drawing.Point(1, Game.Resolution.Height / 2 - Size.Height / 2);

            // Assumes the player is in a vehicle, since CurrentVehicle is dereferenced again on
            // the next line.
            vTruck = Game.LocalPlayer.Character.CurrentVehicle;
            vTrailer = Game.LocalPlayer.Character.CurrentVehicle.Trailer;

            if (vTrailer == null || !vTrailer.Exists())
            {
                btn_RepTrailer.Disable();
            }

            // Costs are computed here so they are set before any click can charge them.
            UpdateVehsStats();
            DisplayPrices();

            btn_RepTruck.Clicked += btn_RepTruck_Clicked;
            btn_RepTrailer.Clicked += btn_RepTrailer_Clicked;
        }

        private void DisplayPrices()
        {
            lb_P_TruH_e.Text = "$" + rsRepairShop.PriceHealth.ToString() + "/1%";
            lb_P_TruEH_e.Text = "$" + rsRepairShop.PriceEngineHealth.ToString() + "/1%";
            lb_P_TruFTH_e.Text = "$" + rsRepairShop.PriceFuelTankHealth.ToString() + "/1%";
            if (vTrailer != null && vTrailer.Exists())
            {
                lb_P_TraH_e.Text = "$" + rsRepairShop.PriceHealth.ToString() + "/1%";
            }
        }

        private void UpdateVehsStats()
        {
            // Each reading is divided by the truck's MaxHealth, scaled to percent and truncated
            // toward zero by the int cast.
            int tru_H = (int)(vTruck.Health / (float)vTruck.MaxHealth * 100);
            int tru_EH = (int)(vTruck.EngineHealth / (float)vTruck.MaxHealth * 100);
            int tru_FTH = (int)(vTruck.FuelTankHealth / (float)vTruck.MaxHealth * 100);

            lb_Tru_H_e.Text = tru_H.ToString() + "%";
            lb_Tru_EH_e.Text = tru_EH.ToString() + "%";
            lb_Tru_FTH_e.Text = tru_FTH.ToString() + "%";

            // Cost is the missing percentage times its price, summed over the three parts: with
            // prices 10, 20 and 5 and readings 75, 90 and 100 it is 25*10 + 10*20 + 0*5 = 450.
            iTruckRepCost = ((100 - tru_H) * rsRepairShop.PriceHealth) + ((100 - tru_EH) * rsRepairShop.PriceEngineHealth) + ((100 - tru_FTH) * rsRepairShop.PriceFuelTankHealth);
            lb_Truck_Cost_e.SetText("$" + iTruckRepCost.ToString());
            
            if (vTrailer != null && vTrailer.Exists())      // Trailer exists - display its stats
            {
                int tra_H = (int)(vTrailer.Health / (float)vTrailer.MaxHealth * 100);

                lb_Tra_H_e.Text = tra_H.ToString() + "%";

                iTrailerRepCost = (100 - tra_H) * rsRepairShop.PriceHealth;
                lb_Tra_Cost_e.SetText("$" + iTrailerRepCost.ToString());
            }
            else             // No trailer - show dashes instead of its stats
            {
                lb_Tra_H_e.Text = "-";
                lb_Tra_Cost_e.SetText("-");
            }
        }

        private void btn_RepTrailer_Clicked(Base sender, ClickedEventArgs arguments)
        {
            // The trailer is rechecked here; if it no longer exists, nothing is repaired or
            // charged.
            if (vTrailer != null && vTrailer.Exists())
            {
                vTrailer.Repair();
                EntryPoint.AddCash(-iTrailerRepCost);
                UpdateVehsStats();
            }
        }

        private void btn_RepTruck_Clicked(Base sender, ClickedEventArgs arguments)
        {
            vTruck.Repair();
            // Charges the cost cached before the repair; UpdateVehsStats runs only afterwards, so
            // the amount taken is the pre-repair total.
            EntryPoint.AddCash(-iTruckRepCost);
            UpdateVehsStats();
        }

        public RepairShopForm(RepairShop shop)
            : base(typeof(RepairShop_Template))
        {
            rsRepairShop = shop;
        }
    }

    /// <summary>
    /// WinForms design template whose layout GwenForm reads; InitializeComponent places the
    /// controls with dash placeholders that RepairShopForm overwrites at runtime.
    /// </summary>
    public class RepairShop_Template : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lb_Truck;
        private System.Windows.Forms.Label lb_Tru_Health;
        private System.Windows.Forms.Label lb_Tru_EHealth;
        private System.Windows.Forms.Label lb_Tru_FTHealth;
        private System.Windows.Forms.Label lb_Trailer;
        private System.Windows.Forms.Label lb_Tra_Health;
        private System.Windows.Forms.Button btn_RepTruck;
        private System.Windows.Forms.Button btn_RepTrailer;
        private System.Windows.Forms.Label lb_Tru_H_e;
        private System.Windows.Forms.Label lb_Tru_EH_e;
        private System.Windows.Forms.Label lb_Tru_FTH_e;
        private System.Windows.Forms.Label lb_Tra_H_e;
        private System.Windows.Forms.Label lb_Truck_Cost;
        private System.Windows.Forms.Label lb_Truck_Cost_e;
        private System.Windows.Forms.Label lb_Tra_Cost;
        private System.Windows.Forms.Label lb_Tra_Cost_e;
        private System.Windows.Forms.Label lb_Prices;
        private System.Windows.Forms.Label lb_P_TruH_e;
        private System.Windows.Forms.Label lb_P_TruEH_e;
        private System.Windows.Forms.Label lb_P_TruFTH_e;
        private System.Windows.Forms.Label lb_P_TraH_e;

        public RepairShop_Template()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names set here match the RepairShopForm field names.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Truck = new System.Windows.Forms.Label();
            this.lb_Tru_Health = new System.Windows.Forms.Label();
            this.lb_Tru_EHealth = new System.Windows.Forms.Label();
            this.lb_Tru_FTHealth = new System.Windows.Forms.Label();
            this.lb_Trailer = new System.Windows.Forms.Label();
            this.lb_Tra_Health = new System.Windows.Forms.Label();
            this.btn_RepTruck = new System.Windows.Forms.Button();
            this.btn_RepTrailer = new System.Windows.Forms.Button();
            this.lb_Tru_H_e = new System.Windows.Forms.Label();
            this.lb_Tru_EH_e = new System.Windows.Forms.Label();
            this.lb_Tru_FTH_e = new System.Windows.Forms.Label();
            this.lb_Tra_H_e = new System.Windows.Forms.Label();
            this.lb_Truck_Cost = new System.Windows.Forms.Label();
            this.lb_Truck_Cost_e = new System.Windows.Forms.Label();
            this.lb_Tra_Cost = new System.Windows.Forms.Label();
            this.lb_Tra_Cost_e = new System.Windows.Forms.Label();
            this.lb_Prices = new System.Windows.Forms.Label();
            this.lb_P_TruH_e = new System.Windows.Forms.Label();
            this.lb_P_TruEH_e = new System.Windows.Forms.Label();
            this.lb_P_TruFTH_e = new System.Windows.Forms.Label();
            this.lb_P_TraH_e = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_Truck
            // 
            this.lb_Truck.AutoSize = true;
            this.lb_Truck.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Truck.Location = new System.Drawing.Point(14, 10);
            this.lb_Truck.Name = "lb_Truck";
            this.lb_Truck.Size = new System.Drawing.Size(44, 17);
            this.lb_Truck.TabIndex = 0;
            this.lb_Truck.Text = "Truck";
            // 
            // lb_Tru_Health
            // 
            this.lb_Tru_Health.AutoSize = true;
            this.lb_Tru_Health.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tru_Health.Location = new System.Drawing.Point(28, 38);
            this.lb_Tru_Health.Name = "lb_Tru_Health";
            this.lb_Tru_Health.Size = new System.Drawing.Size(53, 17);
            this.lb_Tru_Health.TabIndex = 1;
            this.lb_Tru_Health.Text = "Health:";
            // 
            // lb_Tru_EHealth
            // 
            this.lb_Tru_EHealth.AutoSize = true;
            this.lb_Tru_EHealth.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tru_EHealth.Location = new System.Drawing.Point(28, 67);
            this.lb_Tru_EHealth.Name = "lb_Tru_EHealth";
            this.lb_Tru_EHealth.Size = new System.Drawing.Size(99, 17);
            this.lb_Tru_EHealth.TabIndex = 2;
            this.lb_Tru_EHealth.Text = "Engine health:";
            // 
            // lb_Tru_FTHealth
            // 
            this.lb_Tru_FTHealth.AutoSize = true;
            this.lb_Tru_FTHealth.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tru_FTHealth.Location = new System.Drawing.Point(28, 95);
            this.lb_Tru_FTHealth.Name = "lb_Tru_FTHealth";
            this.lb_Tru_FTHealth.Size = new System.Drawing.Size(113, 17);
            this.lb_Tru_FTHealth.TabIndex = 3;
            this.lb_Tru_FTHealth.Text = "Fuel tank health:";
            // 
            // lb_Trailer
            // 
            this.lb_Trailer.AutoSize = true;
            this.lb_Trailer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Trailer.Location = new System.Drawing.Point(14, 160);
            this.lb_Trailer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_Trailer.Name = "lb_Trailer";
            this.lb_Trailer.Size = new System.Drawing.Size(49, 17);
            this.lb_Trailer.TabIndex = 4;
            this.lb_Trailer.Text = "Trailer";
            // 
            // lb_Tra_Health
            // 
            this.lb_Tra_Health.AutoSize = true;
            this.lb_Tra_Health.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tra_Health.Location = new System.Drawing.Point(28, 189);
            this.lb_Tra_Health.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_Tra_Health.Name = "lb_Tra_Health";
            this.lb_Tra_Health.Size = new System.Drawing.Size(53, 17);
            this.lb_Tra_Health.TabIndex = 5;
            this.lb_Tra_Health.Text = "Health:";
            // 
            // btn_RepTruck
            // 
            this.btn_RepTruck.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_RepTruck.Location = new System.Drawing.Point(315, 38);
            this.btn_RepTruck.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_RepTruck.Name = "btn_RepTruck";
            this.btn_RepTruck.Size = new System.Drawing.Size(129, 75);
            this.btn_RepTruck.TabIndex = 6;
            this.btn_RepTruck.Text = "Repair truck";
            this.btn_RepTruck.UseVisualStyleBackColor = true;
            // 
            // btn_RepTrailer
            // 
            this.btn_RepTrailer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_RepTrailer.Location = new System.Drawing.Point(315, 158);
            this.btn_RepTrailer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_RepTrailer.Name = "btn_RepTrailer";
            this.btn_RepTrailer.Size = new System.Drawing.Size(129, 75);
            this.btn_RepTrailer.TabIndex = 7;
            this.btn_RepTrailer.Text = "Repair trailer";
            this.btn_RepTrailer.UseVisualStyleBackColor = true;
            // 
            // lb_Tru_H_e
            // 
            this.lb_Tru_H_e.AutoSize = true;
            this.lb_Tru_H_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tru_H_e.Location = new System.Drawing.Point(88, 38);
            this.lb_Tru_H_e.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_Tru_H_e.Name = "lb_Tru_H_e";
            this.lb_Tru_H_e.Size = new System.Drawing.Size(13, 17);
            this.lb_Tru_H_e.TabIndex = 9;
            this.lb_Tru_H_e.Text = "-";
            // 
            // lb_Tru_EH_e
            // 
            this.lb_Tru_EH_e.AutoSize = true;
            this.lb_Tru_EH_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tru_EH_e.Location = new System.Drawing.Point(134, 67);
            this.lb_Tru_EH_e.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_Tru_EH_e.Name = "lb_Tru_EH_e";
            this.lb_Tru_EH_e.Size = new System.Drawing.Size(13, 17);
            this.lb_Tru_EH_e.TabIndex = 10;
            this.lb_Tru_EH_e.Text = "-";
            // 
            // lb_Tru_FTH_e
            // 
            this.lb_Tru_FTH_e.AutoSize = true;
            this.lb_Tru_FTH_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tru_FTH_e.Location = new System.Drawing.Point(148, 95);
            this.lb_Tru_FTH_e.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_Tru_FTH_e.Name = "lb_Tru_FTH_e";
            this.lb_Tru_FTH_e.Size = new System.Drawing.Size(13, 17);
            this.lb_Tru_FTH_e.TabIndex = 11;
            this.lb_Tru_FTH_e.Text = "-";
            // 
            // lb_Tra_H_e
            // 
            this.lb_Tra_H_e.AutoSize = true;
            this.lb_Tra_H_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tra_H_e.Location = new System.Drawing.Point(89, 189);
            this.lb_Tra_H_e.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_Tra_H_e.Name = "lb_Tra_H_e";
            this.lb_Tra_H_e.Size = new System.Drawing.Size(13, 17);
            this.lb_Tra_H_e.TabIndex = 12;
            this.lb_Tra_H_e.Text = "-";
            // 
            // lb_Truck_Cost
            // 
            this.lb_Truck_Cost.AutoSize = true;
            this.lb_Truck_Cost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Truck_Cost.Location = new System.Drawing.Point(28, 123);
            this.lb_Truck_Cost.Name = "lb_Truck_Cost";
            this.lb_Truck_Cost.Size = new System.Drawing.Size(74, 17);
            this.lb_Truck_Cost.TabIndex = 13;
            this.lb_Truck_Cost.Text = "Total cost:";
            // 
            // lb_Truck_Cost_e
            // 
            this.lb_Truck_Cost_e.AutoSize = true;
            this.lb_Truck_Cost_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Truck_Cost_e.Location = new System.Drawing.Point(108, 123);
            this.lb_Truck_Cost_e.Name = "lb_Truck_Cost_e";
            this.lb_Truck_Cost_e.Size = new System.Drawing.Size(13, 17);
            this.lb_Truck_Cost_e.TabIndex = 14;
            this.lb_Truck_Cost_e.Text = "-";
            // 
            // lb_Tra_Cost
            // 
            this.lb_Tra_Cost.AutoSize = true;
            this.lb_Tra_Cost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tra_Cost.Location = new System.Drawing.Point(28, 216);
            this.lb_Tra_Cost.Name = "lb_Tra_Cost";
            this.lb_Tra_Cost.Size = new System.Drawing.Size(74, 17);
            this.lb_Tra_Cost.TabIndex = 15;
            this.lb_Tra_Cost.Text = "Total cost:";
            // 
            // lb_Tra_Cost_e
            // 
            this.lb_Tra_Cost_e.AutoSize = true;
            this.lb_Tra_Cost_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Tra_Cost_e.Location = new System.Drawing.Point(108, 216);
            this.lb_Tra_Cost_e.Name = "lb_Tra_Cost_e";
            this.lb_Tra_Cost_e.Size = new System.Drawing.Size(13, 17);
            this.lb_Tra_Cost_e.TabIndex = 16;
            this.lb_Tra_Cost_e.Text = "-";
            // 
            // lb_Prices
            // 
            this.lb_Prices.AutoSize = true;
            this.lb_Prices.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Prices.Location = new System.Drawing.Point(211, 12);
            this.lb_Prices.Name = "lb_Prices";
            this.lb_Prices.Size = new System.Drawing.Size(51, 17);
            this.lb_Prices.TabIndex = 17;
            this.lb_Prices.Text = "Prices:";
            // 
            // lb_P_TruH_e
            // 
            this.lb_P_TruH_e.AutoSize = true;
            this.lb_P_TruH_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_P_TruH_e.Location = new System.Drawing.Point(214, 38);
            this.lb_P_TruH_e.Name = "lb_P_TruH_e";
            this.lb_P_TruH_e.Size = new System.Drawing.Size(13, 17);
            this.lb_P_TruH_e.TabIndex = 18;
            this.lb_P_TruH_e.Text = "-";
            // 
            // lb_P_TruEH_e
            // 
            this.lb_P_TruEH_e.AutoSize = true;
            this.lb_P_TruEH_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_P_TruEH_e.Location = new System.Drawing.Point(214, 67);
            this.lb_P_TruEH_e.Name = "lb_P_TruEH_e";
            this.lb_P_TruEH_e.Size = new System.Drawing.Size(13, 17);
            this.lb_P_TruEH_e.TabIndex = 19;
            this.lb_P_TruEH_e.Text = "-";
            // 
            // lb_P_TruFTH_e
            // 
            this.lb_P_TruFTH_e.AutoSize = true;
            this.lb_P_TruFTH_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_P_TruFTH_e.Location = new System.Drawing.Point(214, 95);
            this.lb_P_TruFTH_e.Name = "lb_P_TruFTH_e";
            this.lb_P_TruFTH_e.Size = new System.Drawing.Size(13, 17);
            this.lb_P_TruFTH_e.TabIndex = 20;
            this.lb_P_TruFTH_e.Text = "-";
            // 
            // lb_P_TraH_e
            // 
            this.lb_P_TraH_e.AutoSize = true;
            this.lb_P_TraH_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_P_TraH_e.Location = new System.Drawing.Point(214, 189);
            this.lb_P_TraH_e.Name = "lb_P_TraH_e";
            this.lb_P_TraH_e.Size = new System.Drawing.Size(13, 17);
            this.lb_P_TraH_e.TabIndex = 21;
            this.lb_P_TraH_e.Text = "-";
            // 
            // RepairShop_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 252);
            this.Controls.Add(this.lb_P_TraH_e);
            this.Controls.Add(this.lb_P_TruFTH_e);
            this.Controls.Add(this.lb_P_TruEH_e);
            this.Controls.Add(this.lb_P_TruH_e);
            this.Controls.Add(this.lb_Prices);
            this.Controls.Add(this.lb_Tra_Cost_e);
            this.Controls.Add(this.lb_Tra_Cost);
            this.Controls.Add(this.lb_Truck_Cost_e);
            this.Controls.Add(this.lb_Truck_Cost);
            this.Controls.Add(this.lb_Tra_H_e);
            this.Controls.Add(this.lb_Tru_FTH_e);
            this.Controls.Add(this.lb_Tru_EH_e);
            this.Controls.Add(this.lb_Tru_H_e);
            this.Controls.Add(this.btn_RepTrailer);
            this.Controls.Add(this.btn_RepTruck);
            this.Controls.Add(this.lb_Tra_Health);
            this.Controls.Add(this.lb_Trailer);
            this.Controls.Add(this.lb_Tru_FTHealth);
            this.Controls.Add(this.lb_Tru_EHealth);
            this.Controls.Add(this.lb_Tru_Health);
            this.Controls.Add(this.lb_Truck);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Name = "RepairShop_Template";
            this.Text = "Repair shop";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
