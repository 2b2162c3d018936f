/*
 * Calls the private TransformGPSData of ClassGPS_COM by reflection with raw GGA sentences. It
 * checks the return code and the Gauss-Krüger easting and northing left in Global.gpsData.
 */
using System.Reflection;
using Dordaren.Classes;
using GlobalData;
using Xunit;

namespace Dordaren.Tests
{
    public class GpsTests
    {
        public GpsTests()
        {
            TestSupport.ResetSettings();
        }

        static int Transform(string sentence)
        {
            // The method is looked up by name on every call. If the name does not match, GetMethod
            // returns null and Invoke fails.
            MethodInfo transform = typeof(ClassGPS_COM).GetMethod("TransformGPSData", BindingFlags.NonPublic | BindingFlags.Instance);
            return (int)transform.Invoke(new ClassGPS_COM(), new object[] { sentence });
        }

        [Fact]
        public void GPGGA_on_the_central_meridian_gives_Gauss_Krueger_R_and_H()
        {
            // 48° N, 9° E liegt auf dem Mittelmeridian des Standardstreifens (9°)
            Assert.Equal(0, Transform("$GPGGA,120000.00,4800.0000,N,00900.0000,E,1,08,1.0,400.0,M,48.0,M,,*47"));
            // 9° E is the central meridian of zone 3, so the easting is close to 3 500 000 m (zone
            // digit 3 plus 500 000 m).
            Assert.InRange(Global.gpsData.ceast, 3499500, 3500500);
            Assert.InRange(Global.gpsData.cnorth, 5316000, 5320000);
        }

        [Fact]
        public void GPGGA_without_fix_is_refused()
        {
            // Fix quality 0 is refused whether the position fields are empty or filled with zeros.
            Assert.NotEqual(0, Transform("$GPGGA,120000.00,,,,,0,00,,,M,,M,,*66"));
            Assert.NotEqual(0, Transform("$GPGGA,120000.00,0000.0000,N,00000.0000,E,0,00,0.0,0.0,M,0.0,M,,*66"));
        }
    }
}
