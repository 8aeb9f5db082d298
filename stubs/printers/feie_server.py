#!/usr/bin/env python3
"""Stand-in for the Feie cloud printer API (P4), for FEIE_URL = http://127.0.0.1:PORT/Api/Open/.

  python3 feie_server.py PORT OUTDIR USER UKEY SN [SN ...]

Takes the form posts the client makes (any path): sn, user, stime, sig, apiname and, for a
print, content and times. sig must be lower-hex SHA1(user + ukey + stime) for the one account
given, and sn one of its printers. Answers as the cloud API does:
  {"msg":"ok","ret":0,"data":...,"serverExecutedTime":N}, ret other than 0 on an error.
Open_queryPrinterStatus answers the printer's state; Open_printMsg writes the content (the
markup as posted) to OUTDIR/feie-NNNN.txt and answers the order id.
"""
import hashlib
import json
import os
import re
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

lock = threading.Lock()


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        started = time.time()
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
        form = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()}
        ret, msg, data = self.answer(form)
        reply = json.dumps({"msg": msg, "ret": ret, "data": data,
                            "serverExecutedTime": int((time.time() - started) * 1000)},
                           ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json;charset=UTF-8")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)

    def answer(self, form):
        srv = self.server
        user, stime, sig = form.get("user", ""), form.get("stime", ""), form.get("sig", "")
        if user != srv.user:
            return -2, "user not registered", None
        if sig != hashlib.sha1((user + srv.ukey + stime).encode("utf-8")).hexdigest():
            return -2, "signature check failed", None
        sn = form.get("sn", "")
        if sn not in srv.sns:
            return 1002, "printer not registered under this user: " + sn, None
        apiname = form.get("apiname", "")
        if apiname == "Open_queryPrinterStatus":
            return 0, "ok", "在线，工作状态正常。"
        if apiname == "Open_printMsg":
            content = form.get("content", "")
            if not content:
                return 1001, "content is empty", None
            with lock:
                nums = [int(m.group(1)) for m in (re.match(r"feie-(\d+)\.txt$", f) for f in os.listdir(srv.outdir)) if m]
                num = max(nums, default=0) + 1
                path = os.path.join(srv.outdir, "feie-%04d.txt" % num)
                with open(path + ".tmp", "w", encoding="utf-8") as f:
                    f.write(content)
                os.replace(path + ".tmp", path)
            print("printed %s (sn %s, times %s)" % (path, sn, form.get("times", "1")), flush=True)
            return 0, "ok", "%s_%s_%d" % (sn, time.strftime("%Y%m%d%H%M%S"), num)
        return -3, "unknown apiname: " + apiname, None

    def log_message(self, fmt, *args):
        pass


def main():
    if len(sys.argv) < 6:
        sys.exit(__doc__)
    srv = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    srv.outdir, srv.user, srv.ukey, srv.sns = sys.argv[2], sys.argv[3], sys.argv[4], set(sys.argv[5:])
    os.makedirs(srv.outdir, exist_ok=True)
    print("feie api on http://127.0.0.1:%s/Api/Open/ -> %s" % (sys.argv[1], srv.outdir), flush=True)
    srv.serve_forever()


if __name__ == "__main__":
    main()
