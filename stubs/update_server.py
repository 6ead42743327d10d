#!/usr/bin/env python3
"""Stand-in for the program's update server, for Form1.CheckForUpdate: on 127.0.0.1 it answers
/p.txt (HEAD and GET, 200) and /update.php (the version it was started with, as plain text).
Usage: update_server.py VERSION [PORT]; the port is 8150 unless given."""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def answer(self, with_body):
        bodies = {"/p.txt": b"\n", "/update.php": VERSION.encode()}
        body = bodies.get(self.path.split("?")[0])
        if body is None:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if with_body:
            self.wfile.write(body)

    def do_HEAD(self):
        self.answer(False)

    def do_GET(self):
        self.answer(True)


if __name__ == "__main__":
    VERSION = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8150
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
