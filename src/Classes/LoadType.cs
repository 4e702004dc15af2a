/*
 * Defines three named load kinds, stored as values 0, 1 and 2.
 */
namespace enRAGEd_Trucking.Classes
{
    public enum LoadType
    {
        Trailer,
        PickupVan,
        PickupTrailer
    }
}
