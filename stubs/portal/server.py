#!/usr/bin/env python3
"""Stand-in for the portal's file server (games, pictures, the daily home pages, installers).

The program reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the code's
fixed addresses stay as they are: a request for http://HOST/PATH is answered with the file
FOLDER/HOST/PATH, with Range requests (206) and 404 when the file is missing.

    python3 server.py [PORT] [FOLDER] [--stdin]
PORT defaults to 8088, FOLDER to the www folder beside this file; with --stdin the server stops
when its standard input closes (so it ends with the process that started it).
"""
import mimetypes
import os
import re
import sys
import threading
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    root = "."

    def do_GET(self):
        self.send_file(True)

    def do_HEAD(self):
        self.send_file(False)

    def send_file(self, with_body):
        url = urllib.parse.urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        parts = [p for p in urllib.parse.unquote(url.path).split("/") if p not in ("", ".", "..")]
        path = os.path.join(self.root, host.lower(), *parts)
        if host in ("", ".", "..") or not os.path.isfile(path):
            self.send_error(404)
            return
        size = os.path.getsize(path)
        start, end, status = 0, size - 1, 200
        m = re.fullmatch(r"bytes=(\d*)-(\d*)", self.headers.get("Range", "").strip())
        if m and (m.group(1) or m.group(2)):
            if m.group(1):
                start = int(m.group(1))
                end = min(int(m.group(2)), size - 1) if m.group(2) else size - 1
            else:
                start = max(0, size - int(m.group(2)))
            if start > end:
                self.send_response(416)
                self.send_header("Content-Range", "bytes */%d" % size)
                self.send_header("Content-Length", "0")
                self.end_headers()
                return
            status = 206
        self.send_response(status)
        self.send_header("Content-Type", mimetypes.guess_type(path)[0] or "application/octet-stream")
        self.send_header("Accept-Ranges", "bytes")
        self.send_header("Content-Length", str(end - start + 1))
        if status == 206:
            self.send_header("Content-Range", "bytes %d-%d/%d" % (start, end, size))
        self.end_headers()
        if with_body:
            with open(path, "rb") as f:
                f.seek(start)
                left = end - start + 1
                while left > 0:
                    chunk = f.read(min(65536, left))
                    if not chunk:
                        break
                    self.wfile.write(chunk)
                    left -= len(chunk)


if __name__ == "__main__":
    args = [a for a in sys.argv[1:] if a != "--stdin"]
    port = int(args[0]) if args else 8088
    Handler.root = args[1] if len(args) > 1 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    if "--stdin" in sys.argv:
        threading.Thread(target=lambda: (sys.stdin.read(), server.shutdown()), daemon=True).start()
    server.serve_forever()
