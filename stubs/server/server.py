#!/usr/bin/env python3
"""Stand-in for the product's own server, which NortaZa reaches through CommonData.sHttp and
CommonData.sEngineHttp: the sign-in and billing service (login, logout, search count, balance,
subscriptions, account pages, registration), the file host the program reads its settings and
engine files from (www/), and, in the same process, the SMTP server the program mails through.
Billing is not rebuilt: every account is answered as an unpaid non-member (BILLING: mtype 0,
balance 0, no searches left), whatever its line in the accounts file says; the accounts file holds
only what the sign-in needs. The top-up / renewal pages say the service is not here.

    python3 stubs/server/server.py [--port 8080] [--smtp-port 2525] [--accounts FILE]
                                   [--mail-dir DIR] [--log FILE] [--subscriptions FILE]

Port 0 takes a free port; the first line printed is "http_port=N smtp_port=M".
Binds 127.0.0.1 only. Standard library only (smtpd/asyncore, present in Python 3.11).
"""
import argparse
import datetime
import hashlib
import html
import importlib.util
import os
import re
import secrets
import threading
import urllib.parse
import warnings
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

with warnings.catch_warnings():
    warnings.simplefilter("ignore", DeprecationWarning)
    import asyncore
    import smtpd

HERE = os.path.dirname(os.path.abspath(__file__))
WWW = os.path.join(HERE, "www")
LOCK = threading.Lock()
SESSIONS = {}  # loginidstring -> aid of a logged-in account
ARGS = None
SEARCH = None  # search.py beside this file, when another helper has added it
USER_FIELDS = ["aid", "aname", "accountstate", "endtime", "loginidstring", "mtype",
               "abalances", "timesbeyondprice", "surplustimes"]
# The billing answers of every account: an unpaid non-member. Only code among the tests may change them.
BILLING = {"mtype": "0", "abalances": "0", "timesbeyondprice": "1", "surplustimes": "0"}


def text(b):
    """Bytes from a URL or form: UTF-8 when they are valid UTF-8, otherwise GBK."""
    try:
        return b.decode("utf-8")
    except UnicodeDecodeError:
        return b.decode("gbk", errors="replace")


def parse_form(raw):
    """a=1&b=%D6%D0 (query string or form body, as bytes) -> {name: text}."""
    if isinstance(raw, str):
        raw = raw.encode("latin-1", errors="replace")
    form = {}
    for pair in raw.split(b"&"):
        if not pair:
            continue
        k, _, v = pair.partition(b"=")
        k = text(urllib.parse.unquote_to_bytes(k.replace(b"+", b" ")))
        form[k] = text(urllib.parse.unquote_to_bytes(v.replace(b"+", b" ")))
    return form


def normalise(raw_path):
    """/fenreza//config//config.txt, fenreza/engine%5Cengine1%5Ca.txt -> fenreza/engine/engine1/a.txt"""
    p = text(urllib.parse.unquote_to_bytes(raw_path)).replace("\\", "/")
    parts = [s for s in p.split("/") if s not in ("", ".")]
    if ".." in parts:
        return None
    return "/".join(parts)


def log(line):
    with LOCK:
        with open(ARGS.log, "a", encoding="utf-8") as f:
            f.write(datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S") + " " + line + "\n")


# ---- accounts ---------------------------------------------------------------------------------

def read_accounts():
    accounts = []
    with open(ARGS.accounts, encoding="utf-8") as f:
        for line in f:
            line = line.strip()
            if line and not line.startswith("#"):
                accounts.append(dict(kv.split("=", 1) for kv in line.split()))
    return accounts


def find_account(key, value):
    for acc in read_accounts():
        if acc.get(key) == value:
            return acc
    return None


def end_time(acc):
    e = acc.get("endtime", "+0")
    if e[0] in "+-":
        return datetime.datetime.now().replace(microsecond=0) + datetime.timedelta(days=int(e))
    return datetime.datetime.fromisoformat(e)


def login(form):
    acc = find_account("aname", form.get("aname", "").strip())
    if acc is None or acc.get("pwd", "").lower() != form.get("pwd", "").strip().lower():
        state, reply = "-2", "logstate=-2\n"
    elif acc.get("activated", "1") != "1":
        state, reply = "-4", "logstate=-4\n"
    else:
        end = end_time(acc)
        state = "0" if end > datetime.datetime.now() else "-1"
        user = dict(acc, endtime=end.strftime("%Y-%m-%d %H:%M:%S"), loginidstring=secrets.token_hex(16), **BILLING)
        with LOCK:
            SESSIONS[user["loginidstring"]] = user["aid"]
        reply = "logstate=" + state + "\n" + "".join(k + "=" + user.get(k, "") + "\n" for k in USER_FIELDS)
        log("LOGIN aname=%s aid=%s logstate=%s loginidstring=%s" % (acc["aname"], acc["aid"], state, user["loginidstring"]))
        return reply
    log("LOGIN aname=%s logstate=%s" % (form.get("aname", ""), state))
    return reply


def logout(form):
    token = form.get("designation", "")
    with LOCK:
        known = SESSIONS.pop(token, None) is not None
    log("LOGOUT uid=%s designation=%s session=%s" % (form.get("uid", ""), token, "ended" if known else "unknown"))
    return "1"


def search_count(form):
    """Remaining searches of the signed-in account; 0 when the aid and token are no live session."""
    with LOCK:
        live = SESSIONS.get(form.get("loginidstring", "")) == form.get("aid")
    n = int(BILLING["surplustimes"]) if live else 0
    return '<?xml version="1.0" encoding="UTF-8"?>\n<poodusearch><count>%d</count></poodusearch>\n' % n


def balance(form):
    acc = find_account("aid", form.get("userID", ""))
    return "%.2f" % float(BILLING["abalances"] if acc else 0)


def insert(form):
    names = ["userID", "custom", "otherCustom", "kindTime", "startTime", "endTime", "titleOrAll", "site"]
    with LOCK:
        with open(ARGS.subscriptions, "a", encoding="utf-8") as f:
            f.write("\t".join([datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S")]
                              + [form.get(k, "") for k in names]) + "\n")
    return "1"


def cookies(form):
    return "BAIDUID=%s:FG=1&BIDUPSID=%s" % (secrets.token_hex(16).upper(), secrets.token_hex(16).upper())


def register(form):
    name, pwd = form.get("$mname", "").strip(), form.get("pwd", "")
    if not name or not pwd or re.search(r"[\s=]", name):
        return page("会员注册", "<p>注册失败：用户名和密码不能为空，用户名不能含空格或等号。</p>")
    with LOCK:
        accounts = read_accounts()
        if any(a.get("aname") == name for a in accounts):
            return page("会员注册", "<p>注册失败：用户名 %s 已存在。</p>" % html.escape(name))
        aid = str(max([int(a["aid"]) for a in accounts] + [0]) + 1)
        end = (datetime.datetime.now() + datetime.timedelta(days=365)).replace(microsecond=0)
        with open(ARGS.accounts, "a", encoding="utf-8") as f:
            f.write("aid=%s aname=%s pwd=%s activated=1 accountstate=1 endtime=%s\n"
                    % (aid, name, hashlib.md5(pwd.encode("utf-8")).hexdigest(), end.isoformat()))
    log("REGISTER aname=%s aid=%s" % (name, aid))
    return page("会员注册", "<p>会员注册成功！用户名：%s</p>" % html.escape(name))


def page(title, body):
    return ('<html><head><meta http-equiv="Content-Type" content="text/html; charset=gbk">'
            "<title>%s</title></head><body><h3>%s</h3>%s</body></html>" % (title, title, body))


def account_name(form, key):
    acc = find_account("aid", form.get(key, ""))
    return html.escape(form.get("mname") or (acc["aname"] if acc else ""))


def pay_page(form):
    return page("账户充值", "<p>账户：%s</p><p>充值服务在此不可用。</p>" % account_name(form, "aid"))


def num_processing(form):
    if form.get("actionType") in ("change", "continue"):
        title = "账户换卡" if form["actionType"] == "change" else "账户续卡"
        return page(title, "<p>账户：%s</p><p>%s服务在此不可用。</p>" % (account_name(form, "aid"), title)), "text/html; charset=gbk"
    return search_count(form), "text/plain; charset=utf-8"


def update_key(form):
    return page("密码修改", "<p>账户：%s</p><p>修改密码的页面；密码修改服务在此不可用。</p>" % account_name(form, "uid"))


def account_update(form):
    return page("账号修改", "<p>账户：%s</p><p>查看和修改账号资料的页面；修改服务在此不可用。</p>" % account_name(form, "aid"))


def member_login(form):
    return page("会员管理", "<p>会员管理登录页面；会员管理服务在此不可用。</p>")


def forget_pwd(form):
    return page("找回密码", "<p>账户：%s</p><p>找回密码服务在此不可用。</p>" % html.escape(form.get("aname", "")))


HTML, TEXT = "text/html; charset=gbk", "text/plain; charset=gbk"
ROUTES = {
    "jsp/accountLogin/accountLogin.jsp": (login, TEXT),
    "jsp/accountLogOut/accountLogout.jsp": (logout, TEXT),
    "productuse/NumProcessingAction.do": (num_processing, None),
    "fenreza/data/balance.jsp": (balance, TEXT),
    "fenreza/data/insert.jsp": (insert, TEXT),
    "data/updateData.jsp": (lambda form: "0", TEXT),
    "fenreza/data/getBadorWell.jsp": (lambda form: "0", TEXT),
    "app/data/getCookie.jsp": (cookies, TEXT),
    "member/register/registerAction.do": (register, HTML),
    "member/register/forgetPWDAction.do": (forget_pwd, HTML),
    "pay/payTypeChose.jsp": (pay_page, HTML),
    "jsp/accountUpdateKey/accountUpdateKey.jsp": (update_key, HTML),
    "account/AccountUpdateAction.do": (account_update, HTML),
    "member/login/login.jsp": (member_login, HTML),
}
TYPES = {".txt": TEXT, ".htm": HTML, ".html": HTML, ".jsp": HTML, ".do": HTML}


def static(path):
    """File under www/. Text files stored UTF-8 are sent GBK; XML is sent as stored."""
    full = os.path.join(WWW, *path.split("/"))
    if not path or not os.path.isfile(full):
        return 404, TEXT, b"404 not found"
    with open(full, "rb") as f:
        data = f.read()
    ext = os.path.splitext(full)[1].lower()
    if ext == ".xml":
        m = re.match(rb'<\?xml[^>]*encoding="([^"]+)"', data)
        # text/plain: the program's HTTP client takes only text/html and text/plain replies
        return 200, "text/plain; charset=" + (m.group(1).decode() if m else "utf-8").lower(), data
    if ext in TYPES:
        try:
            data = data.decode("utf-8").encode("gbk", errors="xmlcharrefreplace")
        except UnicodeDecodeError:
            pass  # already GBK on disk
        return 200, TYPES[ext], data
    return 200, "application/octet-stream", data


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers Expect: 100-continue, which .NET sends with POSTs

    def do_GET(self):
        self.answer(b"")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length") or 0)))

    def answer(self, body):
        raw_path, _, query = self.path.partition("?")
        path = normalise(raw_path)
        if path is None:
            status, ctype, data = 404, TEXT, b"404 not found"
        elif path.startswith("search/") and SEARCH is not None:
            status, ctype, data = SEARCH.handle(path, parse_form(query), body)
        elif path in ROUTES:
            form = parse_form(query)
            form.update(parse_form(body))
            func, ctype = ROUTES[path]
            reply = func(form)
            if ctype is None:
                reply, ctype = reply
            status, data = 200, reply.encode("utf-8" if "utf-8" in ctype else "gbk", errors="xmlcharrefreplace")
        else:
            status, ctype, data = static(path)
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        pass


class MailKeeper(smtpd.SMTPServer):
    """Keeps every message it receives as a .eml file in the mail folder."""
    count = 0

    def process_message(self, peer, mailfrom, rcpttos, data, **kwargs):
        MailKeeper.count += 1
        name = "%s-%04d.eml" % (datetime.datetime.now().strftime("%Y%m%d-%H%M%S"), MailKeeper.count)
        with open(os.path.join(ARGS.mail_dir, name), "wb") as f:
            f.write(data if isinstance(data, bytes) else data.encode("utf-8"))
        log("MAIL from=%s to=%s file=%s" % (mailfrom, ",".join(rcpttos), name))


def main():
    global ARGS, SEARCH
    ap = argparse.ArgumentParser(description="Stand-in for NortaZa's own server (HTTP + SMTP) on 127.0.0.1.")
    ap.add_argument("--port", type=int, default=8080)
    ap.add_argument("--smtp-port", type=int, default=2525)
    ap.add_argument("--accounts", default=os.path.join(HERE, "accounts.txt"))
    ap.add_argument("--mail-dir", default=os.path.join(HERE, "mail"))
    ap.add_argument("--log", default=os.path.join(HERE, "server.log"))
    ap.add_argument("--subscriptions", default=os.path.join(HERE, "subscriptions.txt"))
    ARGS = ap.parse_args()
    os.makedirs(ARGS.mail_dir, exist_ok=True)
    if os.path.isfile(os.path.join(HERE, "search.py")):
        spec = importlib.util.spec_from_file_location("search", os.path.join(HERE, "search.py"))
        SEARCH = importlib.util.module_from_spec(spec)
        spec.loader.exec_module(SEARCH)
    http = ThreadingHTTPServer(("127.0.0.1", ARGS.port), Handler)
    http.daemon_threads = True
    mail = MailKeeper(("127.0.0.1", ARGS.smtp_port), None)
    threading.Thread(target=asyncore.loop, kwargs={"timeout": 0.5}, daemon=True).start()
    print("http_port=%d smtp_port=%d" % (http.server_address[1], mail.socket.getsockname()[1]), flush=True)
    try:
        http.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
