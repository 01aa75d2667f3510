#!/usr/bin/env python3
"""Stand-in for the vendor's Form C-S filing service (ledger-service.example, POST JSON): api/token/grant, then with
"authorization: Bearer <token>": the company's users (api/client/create/user/company, company/user/list,
disable/user, enable/user, kept per UEN and product key) and the general-ledger upload of a year of assessment
(api/general/ledger/company/upload/data/new, kept in the spool folder). Usage: server.py ADDRESS CERT.pem SPOOL_DIR"""
import json, os, ssl, sys, uuid
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlsplit

tokens, users = set(), {}

def company(req):
    return ((req.get("UEN") or req.get("compRegNo") or "").upper(), req.get("ProductKey") or req.get("productKey") or "")

def handle(path, req, auth):
    if path == "/api/token/grant":
        if not req.get("Secret"): return {"Result": False, "Message": "Secret is required"}
        t = uuid.uuid4().hex; tokens.add(t)
        return {"Result": True, "Message": "OK", "Token": t}
    if auth[len("Bearer "):] not in tokens: return {"Result": False, "Message": "Unauthorised"}
    key = company(req)
    listed = users.setdefault(key, [])
    if path == "/api/client/create/user/company":
        name, username = req.get("name") or req.get("Name"), req.get("email") or req.get("Username")
        if not key[0] or not name or not username or not (req.get("password") or req.get("Password")):
            return {"Result": False, "Message": "Company UEN, name, username and password are required"}
        if any(u["Username"].lower() == username.lower() for u in listed):
            return {"Result": False, "Message": "User " + username + " already exists"}
        listed.append({"UserId": uuid.uuid4().hex, "Name": name, "Username": username, "Status": "Active", "Roles": [req.get("role") or req.get("Role")]})
        return {"Result": True, "Message": "User created"}
    if path == "/api/client/company/user/list":
        return {"Result": True, "Message": "OK", "Users": listed}
    if path in ("/api/client/disable/user", "/api/client/enable/user"):
        for u in listed:
            if u["Username"] == req.get("Username"):
                u["Status"] = "Inactive" if path.endswith("disable/user") else "Active"
                return {"Result": True, "Message": "User " + u["Status"].lower()}
        return {"Result": False, "Message": "No user " + str(req.get("Username"))}
    if path == "/api/general/ledger/company/upload/data/new":
        records = req.get("Records") or []
        if not key[0] or not req.get("YearAssessment") or not records:
            return {"Result": False, "Message": "UEN, year of assessment and ledger records are required"}
        debit = round(sum(r.get("Debit", 0) for r in records), 2); credit = round(sum(r.get("Credit", 0) for r in records), 2)
        if debit != credit: return {"Result": False, "Message": "Ledger does not balance: debit %.2f, credit %.2f" % (debit, credit)}
        with open(os.path.join(SPOOL, "%s-YA%s.json" % (key[0], req["YearAssessment"])), "w") as f: json.dump(req, f)
        return {"Result": True, "Message": "%d records received for YA %s, debit %.2f, credit %.2f" % (len(records), req["YearAssessment"], debit, credit)}
    return None

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            req = json.loads(raw or b"{}")
            out = handle(urlsplit(self.path).path, json.loads(req) if isinstance(req, str) else req, self.headers.get("authorization") or "")
        except (ValueError, AttributeError):
            out = {"Result": False, "Message": "body is not JSON"}
        b = json.dumps(out).encode()
        self.send_response(404 if out is None else 200); self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(b))); self.end_headers(); self.wfile.write(b)

if __name__ == "__main__":
    SPOOL = sys.argv[3]
    os.makedirs(SPOOL, exist_ok=True)
    httpd = ThreadingHTTPServer((sys.argv[1], 443), Handler)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER); ctx.load_cert_chain(sys.argv[2])
    httpd.socket = ctx.wrap_socket(httpd.socket, server_side=True)
    httpd.serve_forever()
