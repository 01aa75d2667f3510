#!/usr/bin/env python3
"""Stand-in for the vendor's claims function (claims-service.example: POST api/apps/<app>/functions/getClaimsApi,
X-API-Key, body {company_id, start_date, end_date}: the company's claims dated in the range, from claims.json) and
its reference-data function (reference-data.example: POST api/getMinistryBoard, x-functions-key: the ministry and
statutory board list of ministries.json, sent as one JSON string as the function does).
Usage: server.py ADDRESS CERT.pem"""
import json, os, ssl, sys
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))

def load(name):
    with open(os.path.join(HERE, name)) as f: return json.load(f)

def claims(req):
    company, start, end = req.get("company_id", ""), req.get("start_date", ""), req.get("end_date", "")
    companies = load("claims.json")
    if company not in companies:
        return 401, {"success": False, "count": 0, "data": [], "message": "unknown company token"}
    data = [c for c in companies[company] if start <= c["document_date"] <= end]
    return 200, {"success": True, "count": len(data), "data": data}

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        path = urlsplit(self.path).path
        if path.startswith("/api/apps/") and path.endswith("/functions/getClaimsApi") and self.headers.get("X-API-Key"):
            try:
                req = json.loads(raw or b"null")
                status, out = claims(json.loads(req) if isinstance(req, str) else req)
            except (ValueError, AttributeError):
                status, out = 400, {"success": False, "count": 0, "data": [], "message": "body is not JSON"}
        elif path == "/api/getMinistryBoard" and self.headers.get("x-functions-key"):
            status, out = 200, json.dumps(load("ministries.json"), indent=1).replace("\n", "\r\n")
        else:
            status, out = 404, {"message": "not found"}
        b = json.dumps(out).encode()
        self.send_response(status); self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(b))); self.end_headers(); self.wfile.write(b)

if __name__ == "__main__":
    httpd = ThreadingHTTPServer((sys.argv[1], 443), Handler)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER); ctx.load_cert_chain(sys.argv[2])
    httpd.socket = ctx.wrap_socket(httpd.socket, server_side=True)
    httpd.serve_forever()
