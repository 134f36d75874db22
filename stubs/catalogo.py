# Stand-in for the company's catalogue web server: answers GET .../json.php with the JSON file
# beside this script, on 127.0.0.1. The program reaches it unchanged through
# http_proxy=http://127.0.0.1:PORT, so the request line holds the whole URL.
# Use: python3 catalogo.py PORT
import http.server
import os
import sys

DADOS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "catalogo.json")


class Catalogo(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.split("?")[0].endswith("/json.php"):
            self.send_error(404)
            return
        with open(DADOS, "rb") as arquivo:
            corpo = arquivo.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(corpo)))
        self.end_headers()
        self.wfile.write(corpo)


http.server.HTTPServer(("127.0.0.1", int(sys.argv[1])), Catalogo).serve_forever()
