#!/usr/bin/env python3
"""替身：短信网关 www.lanz.net.cn/LANZGateway（Login.asp、SendSMS.asp、Logoff.asp）。

作为 HTTP 代理接收 SMSBLL 的请求（启动脚本通过 http_proxy 指向这里），按 SMSBLL 的解析方式
返回 LANZ_ROOT XML：ErrorNum 0 表示成功，登录时给出新的 ActiveID；用未发放的 ActiveID 发送
返回非 0 的 ErrorNum。每条发出的短信（手机号与 GB2312 解码后的内容）按行写入 JSON 文件。

用法：gateway.py PORT MESSAGES_FILE
"""
import json
import sys
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

active_ids = set()
messages_file = sys.argv[2]


class Gateway(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("ascii", "replace")
        form = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True, encoding="gb2312", errors="replace").items()}
        page = urlsplit(self.path).path.rsplit("/", 1)[-1].lower()
        reply = {"ErrorNum": "-1"}
        if page == "login.asp":
            active_id = uuid.uuid4().hex
            active_ids.add(active_id)
            reply = {"ErrorNum": "0", "ActiveID": active_id}
        elif page == "sendsms.asp" and form.get("ActiveID") in active_ids:
            with open(messages_file, "a", encoding="utf-8") as f:
                f.write(json.dumps({"phone": form.get("Phone", ""), "content": form.get("Content", "")}, ensure_ascii=False) + "\n")
            reply = {"ErrorNum": "0"}
        elif page == "logoff.asp" and form.get("ActiveID") in active_ids:
            active_ids.discard(form["ActiveID"])
            reply = {"ErrorNum": "0"}
        xml = "<?xml version=\"1.0\"?><LANZ_ROOT>%s</LANZ_ROOT>" % "".join(
            "<%s>%s</%s>" % (k, v, k) for k, v in reply.items())
        data = xml.encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Gateway).serve_forever()
