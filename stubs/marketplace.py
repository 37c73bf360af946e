#!/usr/bin/env python3
"""Stand-in for the www.belrarix.example marketplace website, for running PC Analyzer on this
machine. It is not the real site: it keeps listings in memory and builds a plain listing page.

    python3 stubs/marketplace.py PORT

Listens on 127.0.0.1:PORT.
  HEAD /verkauf/api/...          200, for "Verbindung testen"
  POST /verkauf/api/...          the upload: JSON with hardware_id, title, specs, benchmark,
                                 source, created_at; one listing per hardware_id; answers
                                 {"id": ..., "url": ..., "updated": true|false}, 400 for a body
                                 that is not JSON or has no hardware_id
  GET  /verkauf/inserat.php?id=  the listing page built from the stored specs and benchmark
"""
import html
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

API = "/verkauf/api/"
listings = {}  # id -> upload
ids = {}  # hardware_id -> id
lock = threading.Lock()


def listing_text(item):
    """The listing text the website writes from the raw blocks."""
    specs = item.get("specs") or {}
    bench = item.get("benchmark") or {}
    cpu = specs.get("cpu") or {}
    ram = specs.get("ram") or {}
    gpu = specs.get("gpu") or {}
    system = specs.get("system") or {}
    lines = [item.get("title", "")]
    if cpu.get("name"):
        lines.append(f"Prozessor: {cpu['name']} ({cpu.get('cores', '')} Kerne / {cpu.get('threads', '')} Threads)")
    if ram.get("total_gb"):
        lines.append(f"Arbeitsspeicher: {ram['total_gb']}")
    if gpu.get("name"):
        lines.append(f"Grafik: {gpu['name']}")
    for disk in specs.get("disks") or []:
        lines.append(f"Speicher: {disk.get('model', '')} {disk.get('size', '')}".rstrip())
    if specs.get("os"):
        lines.append(f"Betriebssystem: {specs['os']}")
    if system.get("manufacturer") or system.get("model"):
        lines.append(f"System: {system.get('manufacturer', '')} {system.get('model', '')}".strip())
    if bench.get("cpu_index"):
        lines.append(f"Leistungsindex: {bench['cpu_index']} ({bench.get('cpu_class', '')}), "
                     f"Speicher {bench.get('memory_gbs', '')} GB/s")
    return "\n".join(lines)


class Handler(BaseHTTPRequestHandler):
    def send(self, code, body, ctype="application/json; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    def do_HEAD(self):
        self.send(200 if self.path.startswith(API) else 404, "")

    def do_POST(self):
        if not self.path.startswith(API):
            return self.send(404, json.dumps({"error": "not found"}))
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            item = json.loads(raw.decode("utf-8"))
        except ValueError:
            item = None
        if not isinstance(item, dict) or not item.get("hardware_id"):
            return self.send(400, json.dumps({"error": "JSON mit hardware_id erwartet"}))
        with lock:
            updated = item["hardware_id"] in ids
            item_id = ids.setdefault(item["hardware_id"], str(len(ids) + 1))
            listings[item_id] = item
        self.send(200, json.dumps({"id": item_id, "url": "/verkauf/inserat.php?id=" + item_id, "updated": updated}))

    def do_GET(self):
        url = urlsplit(self.path)
        item = listings.get((parse_qs(url.query).get("id") or [""])[0]) if url.path == "/verkauf/inserat.php" else None
        if item is None:
            return self.send(404, "<h1>Inserat nicht gefunden</h1>", "text/html; charset=utf-8")
        page = (f"<html><head><meta charset='utf-8'><title>{html.escape(item.get('title', ''))}</title></head>"
                f"<body><pre>{html.escape(listing_text(item))}</pre></body></html>")
        self.send(200, page, "text/html; charset=utf-8")


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print(f"marketplace stand-in on http://127.0.0.1:{sys.argv[1]}{API}", flush=True)
    server.serve_forever()
