# Stand-in for the game's setup web service: answers every GET with BODY and STATUS.
import http.server, sys

port, body = int(sys.argv[1]), sys.argv[2].encode()
status = int(sys.argv[3]) if len(sys.argv) > 3 else 200


class Handler(http.server.BaseHTTPRequestHandler):
	def do_GET(self):
		self.send_response(status)
		self.end_headers()
		self.wfile.write(body)


http.server.HTTPServer(("127.0.0.1", port), Handler).serve_forever()
