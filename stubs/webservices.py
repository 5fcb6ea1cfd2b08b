#!/usr/bin/env python3
"""Stand-in for the two web services ValneVex talks to: the server-list service (CDS/Serverlist.cs)
and the competition results site (CTDB/CTDB.cs), in one small HTTP server on 127.0.0.1.

Start:  python3 stubs/webservices.py [PORT]          (default port 8089)
Use:    start ValneVex with http_proxy=http://127.0.0.1:PORT, so the results site's fixed address
        reaches this server; a server list's Location may be any http address (through the proxy)
        or http://127.0.0.1:PORT/<any path>.

It answers everything itself and forwards nothing. Paths (any host):
  /results/0/   the results site: registering a task (no ticket parameter) or uploading results.
  /addtask      for a tester: puts a task on the site, ?idtask=&version=&crc=[&shortname=&bestscore=&bestmpscore=]
  /status       for a tester: the whole state as JSON.
  anything else the server-list service; its state is kept per address (host + path).

Results site replies (plain text, as CTDB.cs reads them):
  register: "Task not found" | "Bad CRC!" |
            "ticket=T\r\ntaskshortname=S\r\nbestscore=B\r\nbestmpscore=M"
  upload:   "Thank you Landeria!" (accepted) | "Session deleted" (nbresults=0: the ticket is dropped) |
            "Unknown ticket" | "Ticket does not match task" | "Wrong number of results" | "Bad CRC results!"
Server-list replies: "OK", or "Flight not found" for an action on a flight that was not created.
"""
import hashlib
import json
import secrets
import sys
import threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

lock = threading.Lock()
state = {
    "serverlists": {},   # address -> {"flights": {url: flight}, "deleted": [flight, ...]}
    "site": {"tasks": {}, "registrations": [], "tickets": {}, "uploads": [], "refused": []},
}


def parse_query(query):
    # Values are percent-decoded only: CTDB.cs sends result lines unencoded, so '+' stays '+'.
    params = {}
    for part in query.split("&"):
        if part:
            name, _, value = part.partition("=")
            params[unquote(name)] = unquote(value)
    return params


def now():
    return datetime.now().strftime("%Y-%m-%d %H:%M:%S")


def add_task(p):
    key = p.get("idtask", "") + "/" + p.get("version", "")
    state["site"]["tasks"][key] = {"idtask": p.get("idtask", ""), "version": p.get("version", ""),
                                   "crc": p.get("crc", ""),
                                   "shortname": p.get("shortname", "task" + p.get("idtask", "")),
                                   "bestscore": p.get("bestscore", "0"), "bestmpscore": p.get("bestmpscore", "0")}
    return "OK"


def register(p):
    site = state["site"]
    task = site["tasks"].get(p.get("idtask", "") + "/" + p.get("version", ""))
    if task is None:
        return "Task not found"
    if task["crc"].lower() != p.get("crc", "").lower():
        return "Bad CRC!"
    ticket = secrets.token_hex(8)
    site["tickets"][ticket] = {"idtask": task["idtask"], "version": task["version"], "crc": task["crc"],
                               "server": p.get("server", ""), "cndr": p.get("cndr", ""), "time": now()}
    site["registrations"].append(dict(p, ticket=ticket, time=now()))
    return "\r\n".join(["ticket=" + ticket, "taskshortname=" + task["shortname"],
                        "bestscore=" + task["bestscore"], "bestmpscore=" + task["bestmpscore"]])


def upload(p):
    site = state["site"]
    ticket = site["tickets"].get(p["ticket"])
    results = sorted((int(k[7:]), v) for k, v in p.items() if k.startswith("result_") and k[7:].isdigit())
    lines = [v for _, v in results]
    if ticket is None:
        reply = "Unknown ticket"
    elif (ticket["idtask"], ticket["version"], ticket["crc"].lower()) != (p.get("idtask"), p.get("version"), p.get("crc", "").lower()):
        reply = "Ticket does not match task"
    elif p.get("nbresults") == "0" and not lines:
        del site["tickets"][p["ticket"]]
        reply = "Session deleted"
    elif p.get("nbresults") != str(len(lines)) or [i for i, _ in results] != list(range(1, len(lines) + 1)):
        reply = "Wrong number of results"
    elif p.get("crcresults", "").lower() != hashlib.md5(("\r\n".join(lines) + "\r\n").encode("utf-8")).hexdigest():
        reply = "Bad CRC results!"
    else:
        del site["tickets"][p["ticket"]]
        site["uploads"].append({"ticket": p["ticket"], "idtask": p["idtask"], "version": p["version"],
                                "serverid": p.get("serverid", ""), "server": ticket["server"],
                                "results": lines, "time": now()})
        reply = "Thank you Landeria!"
    if reply not in ("Thank you Landeria!", "Session deleted"):
        site["refused"].append({"reply": reply, "params": p, "time": now()})
    return reply


def serverlist(address, p):
    service = state["serverlists"].setdefault(address, {"flights": {}, "deleted": []})
    flights = service["flights"]
    url = p.get("url", "")
    action = p.get("action")
    if action == "createflight":
        flights[url] = dict(p, users=[], joined=[], events=[], chat=[], created=now())
        del flights[url]["action"]
        return "OK"
    flight = flights.get(url)
    if action is None:
        if flight is not None:
            flight["datetime"] = p.get("datetime", "")
        return "OK"
    if flight is None:
        return "Flight not found"
    flight["datetime"] = p.get("datetime", "")
    user = p.get("username", "")
    if action == "updateflight":
        for name in ("status", "flown", "leader"):
            flight[name] = p.get(name, "")
    elif action == "pingflight":
        flight["pinged"] = now()
    elif action == "deleteflight":
        service["deleted"].append(flights.pop(url))
    elif action == "stopjoinchange":
        flight["jointime"] = p.get("jointime", "")
    elif action == "useradd":
        if user not in flight["users"]:
            flight["users"].append(user)
    elif action == "userdelete":
        for names in (flight["users"], flight["joined"]):
            if user in names:
                names.remove(user)
    elif action == "userjoined":
        if user not in flight["joined"]:
            flight["joined"].append(user)
    elif action == "talking":
        flight["chat"].append({"username": user, "talk": p.get("talk", ""), "datetime": p.get("datetime", "")})
    elif action == "event":
        event = {"event": p.get("event", ""), "datetime": p.get("datetime", "")}
        for name in ("username", "username2"):
            if name in p:
                event[name] = p[name]
        flight["events"].append(event)
    return "OK"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        parts = urlsplit(self.path)
        host = parts.netloc or self.headers.get("Host", "")
        p = parse_query(parts.query)
        content_type = "text/plain; charset=utf-8"
        with lock:
            if parts.path == "/status":
                reply = json.dumps(state, indent=2)
                content_type = "application/json"
            elif parts.path == "/addtask":
                reply = add_task(p)
            elif parts.path == "/results/0/":
                reply = upload(p) if "ticket" in p else register(p)
            else:
                reply = serverlist(host + parts.path, p)
        body = reply.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)
        print("%s GET %s -> %s" % (now(), self.path, "(status)" if parts.path == "/status" else reply.replace("\r\n", " | ")), flush=True)

    def log_request(self, code="-", size="-"):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("webservices listening on 127.0.0.1:%d" % port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
