#!/usr/bin/env python3
"""Stand-in for the IxviNex Backup update site (www.noprobsoftware.example), which can't be had here.

An HTTP server on 127.0.0.1 that serves the files of a folder by their URL path. It also takes a request
sent to it as a proxy (the whole URL in the request line), so the program reaches it through http_proxy
with its own URLs unchanged. The folder holds what the site would:
    updates/ixvatixupdate.txt                      the newest version number, e.g. 1.1
    updates/IxvaTix/IxviNex Backup v<version>.exe  that version's program

    python3 stubs/update_site.py FOLDER [PORT]     (port 8080 by default)
"""
import functools
import http.server
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # A proxy request names the whole URL; only its path picks the file.
        return super().translate_path(urllib.parse.urlsplit(path).path)


if __name__ == "__main__":
    folder = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080
    handler = functools.partial(Handler, directory=folder)
    http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
