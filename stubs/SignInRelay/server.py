#!/usr/bin/env python3
"""Stand-in for the vendor's IRAS callback relays (auth-relay.example, callback.example, callback-api.example,
callback.vendor.example, gateway-host.example): a plain sign-in stand-in. /callback[_live]/iras?code=&state= is where
the SingPass/CorpPass sign-in sends the browser; /callback[_live]/SPAuthorisation?code=<state> hands the program the
authorisation code of that sign-in in a <span> (signed in at once: a code is made when none was received).
Usage: server.py ADDRESS CERT.pem"""
import ssl, sys, uuid
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlsplit, parse_qs
from html import escape

codes = {}

class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        u = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(u.query).items()}
        if u.path in ("/callback/iras", "/callback_live/iras") and q.get("state"):
            codes[q["state"]] = q.get("code", "")
            text = "<p>Signed in. You may close this page.</p>"
        elif u.path in ("/callback/SPAuthorisation", "/callback_live/SPAuthorisation") and q.get("code"):
            text = "<span>" + escape(codes.setdefault(q["code"], uuid.uuid4().hex)) + "</span>"
        else:
            self.send_error(404); return
        b = text.encode()
        self.send_response(200); self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(b))); self.end_headers(); self.wfile.write(b)

if __name__ == "__main__":
    httpd = ThreadingHTTPServer((sys.argv[1], 443), Handler)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER); ctx.load_cert_chain(sys.argv[2])
    httpd.socket = ctx.wrap_socket(httpd.socket, server_side=True)
    httpd.serve_forever()
