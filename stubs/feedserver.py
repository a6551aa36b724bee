#!/usr/bin/env python3
"""STAND-IN for the advert and update feed server (http://link.example/?l=...), which can't be
reached here. Mono's web requests honour http_proxy, so with http_proxy pointed at this server
the program's own URLs reach it unchanged. It serves the files of FOLDER: the one named by the
request's `l` value, else by the last part of the path (an advert image); anything else is a 404.

Usage: python3 stubs/feedserver.py FOLDER [PORT]   (binds 127.0.0.1, port 8080 by default)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


class FeedHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        name = os.path.basename(parse_qs(url.query).get("l", [url.path])[0])
        path = os.path.join(FOLDER, name)
        if not name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as feed:
            data = feed.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


FOLDER = sys.argv[1]
ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 8080), FeedHandler).serve_forever()
