# Stand-in for the Text-Processing.com stemming API (not reachable here).
# A small HTTP server on 127.0.0.1 that answers a POST of the form fields
# language, stemmer and text with {"text": "<the stems, separated by spaces>"},
# stemming with Debian's python3-nltk. The program reaches it as its HTTP proxy:
#   /usr/bin/python3 server.py PORT   and   http_proxy=http://127.0.0.1:PORT
import json
import re
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

from nltk.stem import LancasterStemmer, PorterStemmer, SnowballStemmer


def make_stemmer(language, stemmer):
    if stemmer == "porter":
        return PorterStemmer()
    if stemmer == "lancaster":
        return LancasterStemmer()
    return SnowballStemmer(language)


class StemHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        fields = parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8"))
        field = lambda name, default: fields.get(name, [default])[0]
        try:
            stemmer = make_stemmer(field("language", "english"), field("stemmer", "porter"))
            body = json.dumps({"text": " ".join(stemmer.stem(word) for word in re.findall(r"\w+", field("text", "")))})
            self.send_response(200)
        except ValueError as error:
            body = json.dumps({"error": str(error)})
            self.send_response(400)
        self.send_header("Content-Type", "application/json")
        self.end_headers()
        self.wfile.write(body.encode("utf-8"))


HTTPServer(("127.0.0.1", int(sys.argv[1])), StemHandler).serve_forever()
