namespace KNmPalpsBD.Tests {
    using System.Runtime.InteropServices;
    using Xunit;
    
    
    public class KNmPalpsTests {
        
        [Fact]
        public void CallBeforeSet_AppserverRaisesComException() {
            object data;
            Assert.Throws<COMException>(() => new KNmPalps().Generic(new object[] { "a" }, out data));
        }
    }
}
