#!/usr/bin/env python3
"""Stand-in for the vendor's e-mail functions (helpdesk-functions.example, x-functions-key): api/emailDocuments
(multipart: "file" parts and the "message" JSON field) and api/sendpeppolnotification (the message JSON as body).
Each mail is delivered to the local mailbox folder as an .eml file, with its attachments.
Usage: server.py ADDRESS CERT.pem MAILBOX_DIR"""
import email, json, os, ssl, sys, time
from email.message import EmailMessage
from email.policy import default
from email.utils import formataddr
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlsplit

def deliver(msg, files):
    to = [t for t in (msg.get("to_email") or []) if isinstance(t, dict) and t.get("email")] if isinstance(msg.get("to_email"), list) else [msg.get("to_email") or {}]
    sender = msg.get("from_email") or {}
    if not to or not to[0].get("email") or not sender.get("email"):
        return 400, "from_email and to_email addresses are required"
    m = EmailMessage()
    m["From"] = formataddr((sender.get("name") or "", sender["email"]))
    m["To"] = ", ".join(formataddr((t.get("name") or "", t["email"])) for t in to)
    m["Subject"] = msg.get("subject") or ""
    m.set_content(msg.get("message") or "")
    if msg.get("message_html"): m.add_alternative(msg["message_html"], subtype="html")
    for name, data in files:
        maintype, subtype = ("application", "pdf") if name.lower().endswith(".pdf") else ("application", "octet-stream")
        m.add_attachment(data, maintype=maintype, subtype=subtype, filename=name)
    path = os.path.join(MAILBOX, "%d-%s.eml" % (time.time_ns(), to[0]["email"]))
    with open(path, "wb") as f: f.write(bytes(m))
    return 200, "Email sent"

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        path = urlsplit(self.path).path
        if not self.headers.get("x-functions-key"):
            status, text = 401, "function key required"
        elif path == "/api/emailDocuments":
            form = email.message_from_bytes(b"Content-Type: " + self.headers["Content-Type"].encode() + b"\r\n\r\n" + raw, policy=default)
            fields, files = {}, []
            for part in form.iter_parts() if form.is_multipart() else []:
                name = part.get_param("name", header="content-disposition")
                if part.get_filename(): files.append((os.path.basename(part.get_filename().replace("\\", "/")), part.get_payload(decode=True)))
                else: fields[name] = part.get_payload(decode=True).decode()
            try: status, text = deliver(json.loads(fields.get("message", "")), files)
            except ValueError: status, text = 400, "message is not JSON"
        elif path == "/api/sendpeppolnotification":
            try:
                body = json.loads(raw or b"null")
                body = json.loads(body) if isinstance(body, str) else body
                status, text = deliver(body["message"], [])
            except (ValueError, KeyError, TypeError): status, text = 400, "message is not JSON"
        else:
            status, text = 404, "not found"
        b = text.encode()
        self.send_response(status); self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(b))); self.end_headers(); self.wfile.write(b)

if __name__ == "__main__":
    MAILBOX = sys.argv[3]
    os.makedirs(MAILBOX, exist_ok=True)
    httpd = ThreadingHTTPServer((sys.argv[1], 443), Handler)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER); ctx.load_cert_chain(sys.argv[2])
    httpd.socket = ctx.wrap_socket(httpd.socket, server_side=True)
    httpd.serve_forever()
