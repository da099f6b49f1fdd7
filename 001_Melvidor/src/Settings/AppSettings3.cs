namespace Settings
{
    /// <summary>
    /// The home page's options: its session cookie's name (FirstValue) and domain (SecondValue),
    /// the page's address (ThirdValue) and the address loaded after sign-out (FourthValue).
    /// </summary>
    public class AppSettings3
    {
        public string FirstValue { get; set; }
        public string SecondValue { get; set; }
        public string ThirdValue { get; set; }
        public string FourthValue { get; set; }

        public void SetSecondValue(string value) => SecondValue = value;
    }
}
