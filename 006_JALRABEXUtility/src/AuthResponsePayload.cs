/*
 * Plain data holder, apparently for a deserialized authorization reply: a return code, a
 * url-and-state payload and shared info.
 */
namespace JALRABEX.Utility
{
    public class AuthResponsePayload
    {
        public int returnCode;
        public AuthResponsePayloadData data;
        public ResponsePayloadInfo info;
    }

    public class AuthResponsePayloadData
    {
        public string url;
        public string state;
    }
}
