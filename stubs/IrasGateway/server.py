#!/usr/bin/env python3
"""Stand-in for the IRAS API gateway (apisandbox.iras.gov.sg/iras/sb/, apiservices.iras.gov.sg/iras/prod/):
the SingPass/CorpPass authorisation and token calls, the GST F5/F7/F8 and transaction-listing submissions
(checks what a submission must hold, acknowledges it, keeps it in the spool folder) and the GST-registered
lookup (answered from register.json). Usage: server.py ADDRESS CERT.pem SPOOL_DIR"""
import base64, json, os, ssl, sys, time, uuid
from datetime import date
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlsplit, parse_qs, quote

HERE = os.path.dirname(os.path.abspath(__file__))
states, tokens = set(), set()

def fail(code, message, fields=()):
    return {"returnCode": 30, "info": {"messageCode": code, "message": message,
            "fieldInfoList": [{"recordID": 0, "field": f, "message": m} for f, m in fields]}}

def body_json(raw):
    data = json.loads(raw or "null")
    return json.loads(data) if isinstance(data, str) else data   # a body sent as an already serialised string

def authorise(q):
    if not q.get("scope") or not q.get("callback_url") or not q.get("state"):
        return fail(850301, "scope, callback_url and state are required")
    states.add(q["state"])
    # The sign-in page: after the user signs in it sends the browser to the callback with a code.
    code = uuid.uuid4().hex
    return {"returnCode": 10, "data": {"url": q["callback_url"] + "?code=" + code + "&state=" + quote(q["state"]), "state": q["state"]}, "info": {}}

def token(code, state=None):
    if not code or (state is not None and state not in states):
        return fail(850302, "Invalid or expired authorisation code")
    t = uuid.uuid4().hex
    tokens.add(t)
    return {"returnCode": 10, "data": {"token": t}, "info": {}}

def number(v):
    try: return float(v)
    except (TypeError, ValueError): return None

def from_boxes(form):
    """The box layout of the older return (info, supplies ... Box01-Box17, contactDetails) in the layout above."""
    i, c = form.get("info") or {}, form.get("contactDetails") or {}
    box = lambda section, b: (form.get(section) or {}).get(b)
    return {"returnPeriod": {"taxReferenceNumber": i.get("Client_ID"), "returnType": i.get("Form_Type"), "periodStart": i.get("Start_Date"), "periodEnd": i.get("End_Date")},
            "salesSupply": {"totalStandardRatedSupply": box("supplies", "Box01"), "totalZeroRatedSupply": box("supplies", "Box02"), "totalExemptedSupply": box("supplies", "Box03")},
            "purchase": {"totalTaxablePurchases": box("bankAccountNumber", "Box05")},
            "tax": {"outputTaxDue": box("outputTax", "Box06"), "inputTaxRefund": box("outputTax", "Box07")},
            "declaration": {"declareTrueCompleteChk": "TRUE", "contactPerson": c.get("ContactPerson"), "contactNumber": c.get("ContactNum"), "contactEmail": c.get("ContactEmail")}}

def submit_return(form, anonymous, token_header):
    if not anonymous and token_header not in tokens:
        return fail(850303, "Access token is invalid or has expired")
    if "info" in form: form = from_boxes(form)
    missing = []
    period = form.get("returnPeriod") or form.get("filingInfo") or {}
    for k in ("taxReferenceNumber", "returnType", "periodStart", "periodEnd"):
        if not period.get(k): missing.append(("returnPeriod." + k, "is required"))
    try:
        if date.fromisoformat(period.get("periodEnd", "")) <= date.fromisoformat(period.get("periodStart", "")):
            missing.append(("returnPeriod.periodEnd", "must be after periodStart"))
    except ValueError:
        missing.append(("returnPeriod", "periodStart and periodEnd must be yyyy-MM-dd dates"))
    figures = {}
    for section in ("salesSupply", "purchase", "tax", "revenue"):
        for k, v in (form.get(section) or {}).items():
            if number(v) is None: missing.append((section + "." + k, "must be a number"))
            else: figures[k] = number(v)
    if "outputTaxDue" not in figures or "inputTaxRefund" not in figures:
        missing.append(("tax", "outputTaxDue and inputTaxRefund are required"))
    decl = form.get("declaration") or {}
    if decl.get("declareTrueCompleteChk") != "TRUE": missing.append(("declaration.declareTrueCompleteChk", "must be TRUE"))
    for k in ("contactPerson", "contactNumber", "contactEmail"):
        if not decl.get(k): missing.append(("declaration." + k, "is required"))
    if missing:
        return fail(850304, "The return is incomplete", missing)
    ack = "IRAS-" + uuid.uuid4().hex[:12].upper()
    with open(os.path.join(SPOOL, ack + ".json"), "w") as f: json.dump(form, f)
    net = round(figures["outputTaxDue"] - figures["inputTaxRefund"], 2)
    return {"returnCode": 10, "data": {"ackNo": ack, "returnType": period["returnType"], "taxRefNo": period["taxReferenceNumber"],
            "periodStart": period["periodStart"], "periodEnd": period["periodEnd"], "figures": figures,
            "netGSTPayable": net}, "info": {}}

def submit_listing(req, anonymous, token_header):
    """A transaction listing page: who files and the period (Request), the page (TransHeader) and its Base64 IAF text,
    a purchase and a supply section (start, header, lines of 13 fields) each closed by the sums of its value and GST
    columns and its line count. Errors name the line (recordID, counted over both sections)."""
    if not anonymous and token_header not in tokens:
        return fail(850303, "Access token is invalid or has expired")
    filing, page, errors = req.get("Request") or {}, req.get("TransHeader") or {}, []
    for k in ("GstRegNum", "TaxPayerRegNum", "Period_FromDate", "Period_ToDate"):
        if not filing.get(k): errors.append((0, "Request." + k, "is required"))
    try:
        if date.fromisoformat(filing.get("Period_ToDate", "")) <= date.fromisoformat(filing.get("Period_FromDate", "")):
            errors.append((0, "Request.Period_ToDate", "must be after Period_FromDate"))
    except ValueError:
        errors.append((0, "Request", "Period_FromDate and Period_ToDate must be yyyy-MM-dd dates"))
    for k in ("SessionGuid", "jsonPage", "TransPage", "jsonContent"):
        if not page.get(k): errors.append((0, "TransHeader." + k, "is required"))
    try:
        text = base64.b64decode(page.get("jsonContent") or "", validate=True).decode("utf-8")
    except ValueError:
        text = ""; errors.append((0, "TransHeader.jsonContent", "must be Base64 text"))
    sections, current, rec = {}, None, 0
    for line in text.splitlines():
        f = line.strip().split("|")
        if f[0] in ("PurcDataStart", "SuppDataStart"):
            current = f[0][:4]; sections[current] = {"lines": 0, "value": 0.0, "gst": 0.0, "header": True}
        elif f[0] in ("PurcDataEnd", "SuppDataEnd") and f[0][:4] == current:
            s = sections[current]
            if [number(v) for v in f[1:4]] != [round(s["value"], 2), round(s["gst"], 2), s["lines"]]:
                errors.append((0, f[0], "totals must be %.2f|%.2f|%d, the sums and count of its lines" % (s["value"], s["gst"], s["lines"])))
            s["closed"], current = True, None
        elif current and line.strip():
            s = sections[current]
            if s.pop("header", False): continue
            rec += 1
            amounts = [number(v) for v in (f[7:9] if current == "Purc" else f[6:8])]
            if len(f) != 14: errors.append((rec, current + "Data", "has %d fields, not 13" % (len(f) - 1)))
            elif None in amounts or not f[0] or not f[3]: errors.append((rec, current + "Data", "needs a name, an invoice number and numeric value and GST"))
            else: s["lines"] += 1; s["value"] += amounts[0]; s["gst"] += amounts[1]
    if text and not all(sections.get(k, {}).get("closed") for k in ("Purc", "Supp")):
        errors.append((0, "TransHeader.jsonContent", "must hold a closed purchase and a closed supply section"))
    if errors:
        r = fail(850307, "The transaction listing is invalid")
        r["info"]["fieldInfoList"] = [{"recordID": i, "field": f, "message": m} for i, f, m in errors]
        return r
    ack = "IRAS-TL-" + uuid.uuid4().hex[:12].upper()
    with open(os.path.join(SPOOL, ack + ".json"), "w") as f: json.dump(dict(req, listing=text), f)
    totals = {("purchases" if k == "Purc" else "supplies"): {"lines": s["lines"], "value": round(s["value"], 2), "gst": round(s["gst"], 2)} for k, s in sections.items()}
    return {"returnCode": 10, "data": dict(totals, ackNo=ack, SessionGuid=page["SessionGuid"], jsonPage=page["jsonPage"], TransPage=page["TransPage"]), "info": {}}

def lookup(req):
    reg = (req.get("registrationId") or req.get("message") or "").strip().upper()
    if not reg: return fail(850305, "registrationId is required", [("registrationId", "is required")])
    with open(os.path.join(HERE, "register.json")) as f: register = json.load(f)
    for r in register:
        if reg in (r["registrationId"].upper(), r["gstRegistrationNumber"].upper()):
            return {"returnCode": 10, "data": r, "info": {}}
    return fail(850306, "No GST registration found for " + reg)

class Handler(BaseHTTPRequestHandler):
    def answer(self, status, payload):
        b = json.dumps(payload).encode()
        self.send_response(status); self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(b))); self.end_headers(); self.wfile.write(b)

    def route(self, raw):
        u = urlsplit(self.path)
        parts = u.path.strip("/").split("/")
        if len(parts) < 3 or parts[0] != "iras" or parts[1] not in ("sb", "prod"):
            return self.answer(404, {"message": "not found"})
        if not self.headers.get("X-IBM-Client-Id") or not self.headers.get("X-IBM-Client-Secret"):
            return self.answer(401, {"httpCode": "401", "moreInformation": "Client id and secret are required"})
        q = {k: v[0] for k, v in parse_qs(u.query).items()}
        name = "/".join(parts[2:])
        try:
            req = body_json(raw) if raw else {}
        except ValueError:
            return self.answer(400, {"message": "body is not JSON"})
        if name in ("Authentication/SingPassAuth", "Authentication/CorpPassAuth"): r = authorise(q)
        elif name == "Authentication/SingPassToken": r = token(q.get("code"))
        elif name == "Authentication/CorpPassToken": r = token(req.get("code") or req.get("token"), req.get("state"))
        elif name.startswith("gst/submit") and name != "gst/submitTransactionListing":
            r = submit_return(req, name.endswith("_UA"), self.headers.get("access_token"))
        elif name.startswith("gst/submitTransactionListing"):
            r = submit_listing(req, name.endswith("_UA"), self.headers.get("access_token"))
        elif name == "GSTListing/SearchGSTRegistered": r = lookup(req)
        else: return self.answer(404, {"message": "no such API " + name})
        self.answer(200, r)

    def do_GET(self): self.route(b"")
    def do_POST(self): self.route(self.rfile.read(int(self.headers.get("Content-Length") or 0)))

if __name__ == "__main__":
    address, cert, SPOOL = sys.argv[1], sys.argv[2], sys.argv[3]
    os.makedirs(SPOOL, exist_ok=True)
    httpd = ThreadingHTTPServer((address, 443), Handler)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER); ctx.load_cert_chain(cert)
    httpd.socket = ctx.wrap_socket(httpd.socket, server_side=True)
    httpd.serve_forever()
