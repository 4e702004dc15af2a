/*
 * Defines three named destination kinds, stored as values 0, 1 and 2.
 */
namespace enRAGEd_Trucking.Classes
{
    public enum DestType
    {
        LeaveTrailer,
        UnloadVan,
        UnloadTrailer
    }
}
