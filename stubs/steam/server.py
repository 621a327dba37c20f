#!/usr/bin/env python3
"""Stand-in for the Steam Web API (api.steampowered.com) and Steam's image server
(media.steampowered.com), which can't be reached here.

The program reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the request line
carries the whole URL and the URLs in Form1.cs stay as they are. It answers from a JSON file of
players by steamID64 (see profiles.json), in the XML shapes that Form1.cs reads. A game with no
"achievements" (or null) has no stats; an empty list is answered as an empty list.

    python3 stubs/steam/server.py [DATA.json] [PORT]
"""
import http.server
import json
import os
import sys
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
BLANK = open(os.path.join(HERE, "blank.png"), "rb").read()
NO_STATS = "<playerstats><error>Requested app has no stats</error><success>false</success></playerstats>"


def element(name, value):
    return "<%s>%s</%s>" % (name, escape(str(value)), name)


class Handler(http.server.BaseHTTPRequestHandler):
    players = {}

    def do_GET(self):
        url = urlsplit(self.path)
        host = url.netloc or self.headers.get("Host", "")
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        if host.startswith("api.steampowered.com"):
            self.api(url.path, query)
        elif host.startswith("media.steampowered.com") and self.known_image(url.path):
            self.send(200, BLANK, "image/png")
        else:
            self.send(404, b"not found", "text/plain")

    def api(self, path, query):
        if path == "/ISteamUser/GetPlayerSummaries/v0002/":
            players = "".join(
                "<player>%s%s%s</player>" % (element("steamid", steamid), element("personaname", player["personaname"]),
                                             element("avatarmedium", player["avatar"]))
                for steamid, player in ((i, self.players.get(i)) for i in query.get("steamids", "").split(","))
                if player)
            self.xml(200, "<response><players>%s</players></response>" % players)
        elif path == "/IPlayerService/GetOwnedGames/v0001/":
            player = self.players.get(query.get("steamid"))
            if not player:
                return self.xml(200, "<response/>")
            games = "".join(
                "<message>%s</message>" % "".join(element(k, game[k]) for k in
                                                   ("appid", "name", "playtime_forever", "img_icon_url", "img_logo_url"))
                for game in player["games"])
            self.xml(200, "<response>%s<games>%s</games></response>" % (element("game_count", len(player["games"])), games))
        elif path == "/ISteamUserStats/GetPlayerAchievements/v0001/":
            player = self.players.get(query.get("steamid"), {"games": []})
            game = next((g for g in player["games"] if str(g["appid"]) == query.get("appid")), None)
            if not game or game.get("achievements") is None:
                return self.xml(400, NO_STATS)
            achievements = "".join(
                "<achievement>%s%s</achievement>" % (element("apiname", a["apiname"]), element("achieved", a["achieved"]))
                for a in game["achievements"])
            self.xml(200, "<playerstats>%s%s<achievements>%s</achievements><success>true</success></playerstats>"
                     % (element("steamID", query.get("steamid")), element("gameName", game["name"]), achievements))
        else:
            self.send(404, b"not found", "text/plain")

    def known_image(self, path):
        for player in self.players.values():
            if urlsplit(player["avatar"]).path == path:
                return True
            for game in player["games"]:
                if path == "/steamcommunity/public/images/apps/%s/%s.jpg" % (game["appid"], game["img_logo_url"]):
                    return True
        return False

    def xml(self, status, body):
        self.send(status, ('<?xml version="1.0" encoding="UTF-8"?>\n' + body).encode("utf-8"), "text/xml; charset=utf-8")

    def send(self, status, body, content_type):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    data = sys.argv[1] if len(sys.argv) > 1 else os.path.join(HERE, "profiles.json")
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8765
    with open(data, encoding="utf-8") as f:
        Handler.players = json.load(f)
    # A list page loads up to 400 logos at once; a longer queue than the default 5 takes them.
    http.server.ThreadingHTTPServer.request_queue_size = 512
    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("steam stand-in on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()
