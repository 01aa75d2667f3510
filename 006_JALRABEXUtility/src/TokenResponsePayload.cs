/*
 * Plain data holder, apparently for a deserialized token reply: a return code, a token-and-code
 * payload and shared info.
 */
namespace JALRABEX.Utility
{
    public class TokenResponsePayload
    {
        public int returnCode;
        public TokenResponsePayloadData data;
        public ResponsePayloadInfo info;
    }

    public class TokenResponsePayloadData
    {
        public string token;
        public string code;
    }
}
