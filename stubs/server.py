"""Stand-in for the company's web server that HouseClient talks to (App.config's ServerHost).

GET serves the files under stubs/www as they are: the update service publishes its release
there (update/UpdaterConfig.xml and the updater file it names). POST /customer/update.aspx
takes a customer record: one without CustomerName or Telephone is refused, any other is
appended as one JSON line to the records file and answered with "ok".

Usage: python3 stubs/server.py [port [records_file]]   (default 8090, <temp folder>/customers.txt)
"""
import json
import os
import sys
import tempfile
from functools import partial
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8090
RECORDS = sys.argv[2] if len(sys.argv) > 2 else os.path.join(tempfile.gettempdir(), "customers.txt")


class Handler(SimpleHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/customer/update.aspx":
            return self.send_error(404)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        record = {key: values[0] for key, values in parse_qs(body, keep_blank_values=True).items()}
        if not record.get("CustomerName") or not record.get("Telephone"):
            return self.answer(400, "refused: CustomerName and Telephone are required")
        with open(RECORDS, "a", encoding="utf-8") as records:
            records.write(json.dumps(record, ensure_ascii=False) + "\n")
        self.answer(200, "ok")

    def answer(self, code, text):
        data = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


ThreadingHTTPServer(("127.0.0.1", PORT), partial(Handler, directory=ROOT)).serve_forever()
