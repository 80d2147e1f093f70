#!/usr/bin/env python3
# Stand-in for the SmartTools update server: serves this folder to the requests made through it
# as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), whatever host they name. Usage: serve.py [PORT]
import http.server, os, sys, urllib.parse

class Handler(http.server.SimpleHTTPRequestHandler):
    def do_GET(self):
        self.path = urllib.parse.urlsplit(self.path).path
        super().do_GET()

os.chdir(os.path.dirname(os.path.abspath(__file__)))
http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Handler).serve_forever()
