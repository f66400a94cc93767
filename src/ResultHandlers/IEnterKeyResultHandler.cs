/*
 * The calling product's answers to key entry actions; most of them carry the key typed so far.
 */
namespace Monetization.ResultHandlers
{
    public interface IEnterKeyResultHandler
    {
        void HandleEnteredKeyAccept(string key);
        void HandleKeyChanged(string key);
        void HandleGetKeyLink();
        void HandleReactivateKeyLink(string key);
        void HandleGetFreeKeyLink(string key);
    }
}
