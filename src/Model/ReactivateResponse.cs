namespace Monetization.Model
{
    /// <summary>
    /// The activation service's JSON answer to a reactivation.
    /// </summary>
    public class ReactivateResponse
    {
        public bool IsSuccess { get; set; }
        public int DaysBeforeNextActivation { get; set; }
        public string Message { get; set; }
    }
}
