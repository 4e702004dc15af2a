/*
 * Groups the active trucker, company, truck, trailer and running delivery for one session;
 * DeliveryManager clears CurrentDelivery when a delivery ends.
 */
namespace enRAGEd_Trucking.Classes
{
    public class CurrentGameplay
    {        
        public Trucker CurrentTrucker { get; set; }
        public Company CurrentCompany { get; set; }
        public Truck CurrentTruck { get; set; }
        public Trailer CurrentTrailer { get; set; }

        public DeliveryManager CurrentDelivery { get; set; }

        public CurrentGameplay() { }
    }
}
