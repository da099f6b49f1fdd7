/*
 * Contract for handlers that claim, process and clear bridge messages.
 */
namespace JsBridgeContracts
{
    public interface IScriptBridge
    {
        bool CanHandle(TabKind.BridgeMessage message);
        void Handle(TabKind.BridgeMessage message);
        void Reset();
    }
}
