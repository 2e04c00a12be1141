#!/usr/bin/env python3
"""Stand-in for the outside institute's slip and result service, on 127.0.0.1:8090.
POST /slips keeps the slips it receives, by receipt number; DELETE /slips/{number} removes one;
GET /results?from=yyyyMMdd&to=yyyyMMdd answers {"value": [...]}: a DxResult for each kept slip of
that receipt date range that has a report in reports.json beside this file (a JSON list of objects
with ReceiptNumber, PahologyNumber, Gross, Micro, Dx and Sign, written by whoever tries it, in place
of the institute's pathologists; read again on each request)."""
import json, os, threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

REPORTS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "reports.json")
SLIP_FIELDS = ("ReceiptDate", "HospitalName", "PatientName", "ChartNumber", "ResidentRegistrationNumber",
               "Sex", "Age", "InsuranceCode", "ExamCode", "InsuranceCodeDescription", "SalesRep")
REPORT_FIELDS = ("PahologyNumber", "Gross", "Micro", "Dx", "Sign")
slips = {}
lock = threading.Lock()


def number(value):
    """51243000123.0 and "51243000123" are the same receipt."""
    return str(int(float(value))) if value not in (None, "") else ""


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body=None):
        data = json.dumps(body).encode() if body is not None else b""
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        if urlsplit(self.path).path != "/slips":
            return self.answer(404)
        received = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        with lock:
            for slip in received:
                slips[number(slip.get("ReceiptNumber"))] = slip
        self.answer(200, {"received": len(received)})

    def do_DELETE(self):
        parts = urlsplit(self.path).path.strip("/").split("/")
        if len(parts) != 2 or parts[0] != "slips":
            return self.answer(404)
        with lock:
            found = slips.pop(number(parts[1]), None)
        self.answer(200 if found else 404)

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != "/results":
            return self.answer(404)
        query = parse_qs(url.query)
        start, end = query.get("from", [""])[0], query.get("to", [""])[0]
        reports = {}
        if os.path.exists(REPORTS):
            with open(REPORTS, encoding="utf-8") as f:
                reports = {number(r.get("ReceiptNumber")): r for r in json.load(f)}
        now = datetime.now()
        results = []
        with lock:
            for key, slip in slips.items():
                if key in reports and start <= (slip.get("ReceiptDate") or "").replace("-", "") <= end:
                    result = {name: slip.get(name) for name in SLIP_FIELDS}
                    result.update({name: reports[key].get(name) for name in REPORT_FIELDS})
                    result.update(ReceiptNumber=key, ReportedDate=now.strftime("%Y-%m-%d"),
                                  ExportedTime=now.strftime("%Y-%m-%d %H:%M:%S"))
                    results.append(result)
        self.answer(200, {"value": results})


ThreadingHTTPServer(("127.0.0.1", 8090), Handler).serve_forever()
