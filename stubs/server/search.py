"""Stand-in for the search engines that NortaZa's engine settings point at (the settings are
www/fenreza/engine/engine<N>/*.txt): news, blog, forum, radio, film, TV and Weibo search.
server.py calls handle(path, query, body) for every path under search/.

    search/<kind>/s?wd=KEYWORDS[&t=day|week|month][&len=short|middle|long][&pn=PAGE]
    search/<kind>/article?id=ID

Results come from corpus.tsv beside this file, whose dates are days before today: the items of
that kind holding every keyword in title or text, inside the time window (t: published since
today's midnight less 1, 7 or 31 days; undated items always pass) and the length class (len,
radio: under 5, 5 to 20, over 20 minutes), newest first, five to a page with a 下一页 link.
Each kind has the page layout its engine settings cut.
"""
import datetime
import html
import os
import urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))
CORPUS = os.path.join(HERE, "corpus.tsv")
HTML = "text/html; charset=gbk"
PAGE_SIZE = 5
WINDOW = {"day": 1, "week": 7, "month": 31}
LENGTH = {"short": (0, 5), "middle": (5, 20), "long": (20, 24 * 60)}

# result layout per kind: (list head, one result, list foot)
LAYOUT = {
    "news": ("<ul>", '<li class="result"><h3><a href="article?id={id}" target="_blank">{title}</a></h3>'
             '<span class="source">{source}</span> <span class="time">{date}</span><p>{snippet}</p></li>', "</ul>"),
    "blog": ("", '<div class="blog"><a href="article?id={id}">{title}</a><p><span class="author">{source}</span> '
             '<span class="date">{date}</span></p></div>', ""),
    "bbs": ("", '<dl class="post"><dt><a href="article?id={id}">{title}</a></dt><dd><span class="forum">{source}</span> '
            '<span class="time">{date}</span></dd></dl>', ""),
    "radio": ("<ul>", '<li class="radio"><a href="article?id={id}">{title}</a><span class="pic"><img src="pic?id={id}"></span>'
              '<span class="station">{source}</span><span class="date">{date}</span><span class="len">{length}</span></li>', "</ul>"),
    "film": ('<ul class="list">', '<li><a href="article?id={id}">{title}</a><span class="actor">{source}</span>'
             '<span class="date">{date}</span></li>', "</ul>"),
    "weibo": ("", '<div class="feed"><span class="name">{source}</span>：<a href="article?id={id}">{title}</a>'
              '<span class="time">{date}</span></div>', ""),
}
LAYOUT["tv"] = LAYOUT["film"]


def corpus():
    """Lines: kind, days before today (- for undated), HH:MM, minutes (- if none), source, title, text."""
    items, today = [], datetime.date.today()
    with open(CORPUS, encoding="utf-8") as f:
        for n, line in enumerate(f, 1):
            if not line.strip() or line.startswith("#"):
                continue
            kind, days, hm, minutes, source, title, text = line.rstrip("\n").split("\t")
            date = None
            if days != "-":
                h, m = hm.split(":")
                date = datetime.datetime.combine(today - datetime.timedelta(days=int(days)), datetime.time(int(h), int(m)))
            items.append({"id": n, "kind": kind, "date": date, "minutes": None if minutes == "-" else float(minutes),
                          "source": source, "title": title, "text": text})
    return items


def shown(item, now):
    """The date as the engine of that kind prints it: relative when recent, as sites do."""
    date, kind = item["date"], item["kind"]
    if date is None:
        return ""
    if kind in ("film", "tv"):
        return "%d年%d月%d日" % (date.year, date.month, date.day)
    ago = now - date
    if datetime.timedelta(0) < ago < datetime.timedelta(hours=1) and kind in ("news", "weibo"):
        return "%d分钟前" % max(1, ago.seconds // 60)
    if datetime.timedelta(hours=1) <= ago < datetime.timedelta(days=1):
        return "%d小时前" % (ago.seconds // 3600)
    if kind == "bbs" and date.date() == now.date() - datetime.timedelta(days=1):
        return "昨天 " + date.strftime("%H:%M")
    days = (now.date() - date.date()).days
    if kind == "news" and 1 <= days <= 3:
        return "%d天前" % days
    return date.strftime("%Y-%m-%d %H:%M")


def found(kind, query):
    words = query.get("wd", "").split()
    since = WINDOW.get(query.get("t"))
    low, high = LENGTH.get(query.get("len"), (0, 24 * 60 + 1))
    first = datetime.datetime.combine(datetime.date.today(), datetime.time()) - datetime.timedelta(days=since or 0)
    hits = [i for i in corpus() if i["kind"] == kind
            and all(w in i["title"] + i["text"] for w in words)
            and (since is None or i["date"] is None or i["date"] >= first)
            and (i["minutes"] is None or low <= i["minutes"] < high)]
    return sorted(hits, key=lambda i: i["date"] or datetime.datetime.min, reverse=True)


def page(title, body):
    return ('<html><head><meta http-equiv="Content-Type" content="text/html; charset=gbk"><title>%s</title></head>'
            "<body>%s</body></html>" % (html.escape(title), body))


def result_list(kind, query):
    hits, now = found(kind, query), datetime.datetime.now()
    pn = max(1, int(query.get("pn", "1") or 1))
    head, row, foot = LAYOUT[kind]
    rows = []
    for i in hits[(pn - 1) * PAGE_SIZE:pn * PAGE_SIZE]:
        title = html.escape(i["title"])
        for w in query.get("wd", "").split():
            title = title.replace(html.escape(w), "<em>%s</em>" % html.escape(w))
        minutes = i["minutes"] or 0
        rows.append(row.format(id=i["id"], title=title, source=html.escape(i["source"]), date=shown(i, now),
                               snippet=html.escape(i["text"][:60]), length="%02d:%02d" % divmod(int(minutes * 60), 60)))
    more = ""
    if pn * PAGE_SIZE < len(hits):
        more = '<div class="page"><a href="s?%s">下一页</a></div>' % urllib.parse.urlencode(dict(query, pn=pn + 1), encoding="gbk")
    body = "<p>找到相关结果%d篇</p>%s%s%s%s" % (len(hits), head, "".join(rows), foot, more)
    return page(query.get("wd", ""), body)


def article(kind, query):
    for i in corpus():
        if str(i["id"]) == query.get("id") and i["kind"] == kind:
            return page(i["title"], '<h1>%s</h1><div class="info">%s %s</div><div id="content">%s</div>' % (
                html.escape(i["title"]), html.escape(i["source"]), shown(i, datetime.datetime.now()), html.escape(i["text"])))
    return None


def handle(path, query, body):
    parts = path.split("/")
    text = None
    if len(parts) == 3 and parts[1] in LAYOUT:
        if parts[2] == "s":
            text = result_list(parts[1], query)
        elif parts[2] == "article":
            text = article(parts[1], query)
    if text is None:
        return 404, "text/plain; charset=gbk", b"404 not found"
    return 200, HTML, text.encode("gbk", errors="xmlcharrefreplace")
