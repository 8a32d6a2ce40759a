#!/usr/bin/env python3
"""Stand-in for the lottery results website, for runs and tests where the real site cannot be reached.

Used as the program's HTTP proxy (http_proxy=http://127.0.0.1:PORT): it answers each request from the
page files under pages/ by the URL's path, whatever the host, and 404 for a path that it does not hold.
Usage: python3 site_server.py PORT
"""
import os
import sys
from functools import partial
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit


class PageHandler(SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # A proxy request names the whole URL; only its path picks the page file.
        return super().translate_path(urlsplit(path).path)

    def list_directory(self, path):
        self.send_error(404)


pages = os.path.join(os.path.dirname(os.path.abspath(__file__)), "pages")
ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), partial(PageHandler, directory=pages)).serve_forever()
