#!/usr/bin/python3
"""Central bank rates server stand-in (stub, not part of EksportImport).

Serves the files under stubs/nbp/ by the request's path, matched without regard to case, so that
http://www.nbp.pl/Kursy/xml/dir.txt and http://www.nbp.pl/kursy/xml/<table>.xml are answered. The
program reaches it through the http_proxy environment variable, so requests come in proxy form,
with the whole URL on the request line.
Usage: /usr/bin/python3 stubs/nbp_server.py [port]   (default 18080, on 127.0.0.1)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "nbp")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = urlsplit(self.path).path.lower().lstrip("/")
        file = os.path.normpath(os.path.join(ROOT, path))
        if not file.startswith(ROOT) or not os.path.isfile(file):
            self.send_error(404)
            return
        with open(file, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml" if file.endswith(".xml") else "text/plain")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18080
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
