/*
 * Holds two string values through pairs of get and set methods. Nothing validates them, and both
 * start as null.
 */
#nullable disable

namespace SessionModels
{
    public class ClientCredentials
    {
        private string firstValue;
        private string secondValue;
        
        public string GetFirstValue() => firstValue;
        
        public void SetFirstValue(string value) => firstValue = value;
        
        public string GetSecondValue() => secondValue;
        
        public void SetSecondValue(string value) => secondValue = value;
    }
}
