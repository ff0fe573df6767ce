"""Stand-in for the update site and for the web address that fnet.AmNet opens: there is no internet here.
Run: python3 stubs/site.py PORT FOLDER. It serves the files of FOLDER on 127.0.0.1:PORT, and answers proxy
requests (an absolute URL in the request line) the same way, from FOLDER by the URL's path, so that with
http_proxy=http://127.0.0.1:PORT Mono's WebClient and HttpClient reach it for any address."""
import functools
import http.server
import sys
import urllib.parse


class Site(http.server.SimpleHTTPRequestHandler):
    def send_head(self):
        self.path = urllib.parse.urlsplit(self.path)._replace(scheme="", netloc="").geturl() or "/"
        return super().send_head()


port, folder = int(sys.argv[1]), sys.argv[2]
http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(Site, directory=folder)).serve_forever()
