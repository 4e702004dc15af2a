/*
 * Checks the data lookups that Play.Run loads: producers and acceptors of a load, loads that fit a
 * trailer model, and lookups by name. Unknown names give an empty list or null, and a name in the
 * wrong case finds nothing.
 */
using System.Linq;
using enRAGEd_Trucking.Classes;
using Xunit;

namespace enRAGEd_Trucking.Tests
{
    public class DataTests
    {
        [Fact]
        public void BusinessesAndLoadsAreFoundByLoadTrailerAndExactName()
        {
            Play.Run();

            Assert.Equal(new[] { "Port of Los Santos" }, Businesses.GetLoadProducers("Containers").Select(b => b.Name));
            Assert.Equal(new[] { "Cypress Furniture", "Palmer-Taylor Refinery" }, Businesses.GetLoadAcceptors("Containers").Select(b => b.Name));
            Assert.Equal(new[] { "Electronics", "Furniture" }, Loads.GetByTrailer("TRAILERS").Select(l => l.Name));

            Assert.Empty(Businesses.GetLoadProducers("Gold"));
            Assert.Empty(Loads.GetByTrailer("BLISTA"));
            Assert.Null(Businesses.GetByName("port of los santos"));
            Assert.Null(Loads.GetByName("fuel"));
        }
    }
}
