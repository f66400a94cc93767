// Stand-in for the maker's Common library, which can't be had: what a key check reports.
namespace Common.Tools
{
    public class KeyValidationResult
    {
        public bool IsValid { get; }
        public bool IsExpired { get; }
        public string Key { get; }
        public bool IsBlocked { get; }
        public bool IsUsedOnAnotherMachine { get; }
        public bool IsCheckFailed { get; }

        public KeyValidationResult(bool isValid, bool isExpired, string key, bool isBlocked, bool isUsedOnAnotherMachine, bool isCheckFailed)
        {
            IsValid = isValid;
            IsExpired = isExpired;
            Key = key;
            IsBlocked = isBlocked;
            IsUsedOnAnotherMachine = isUsedOnAnotherMachine;
            IsCheckFailed = isCheckFailed;
        }
    }
}
