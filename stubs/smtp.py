#!/usr/bin/python3
"""Stand-in for the SMTP server that ValneVex mails through (Email/SendEmail.cs): an SMTP server on
127.0.0.1, built on Debian's python3-aiosmtpd, that requires AUTH (LOGIN or PLAIN with the given user
and password, over a plain connection) and stores each message as a .eml file in FOLDER.

Start:  /usr/bin/python3 stubs/smtp.py PORT FOLDER USER PASSWORD
ValneVex settings: host 127.0.0.1, the port, secure connection None, the same user and password.

Each file is the message as received, after a Return-Path line and one Delivered-To line per
recipient (SendEmail sends to its recipients as BCC, so the message itself does not name them).
"""
import logging
import os
import sys
import time
import warnings
from datetime import datetime

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult, LoginPassword

port, folder, user, password = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]

# AUTH without TLS is meant here; keep aiosmtpd from warning about it on every connection.
warnings.simplefilter("ignore")
logging.getLogger("mail.log").setLevel(logging.ERROR)


def authenticator(server, session, envelope, mechanism, auth_data):
    ok = (mechanism in ("LOGIN", "PLAIN") and isinstance(auth_data, LoginPassword)
          and auth_data.login.decode() == user and auth_data.password.decode() == password)
    print("%s AUTH %s %s" % (datetime.now(), mechanism, "accepted" if ok else "refused"), flush=True)
    return AuthResult(success=ok, handled=False)


class Handler:
    count = 0

    async def handle_DATA(self, server, session, envelope):
        Handler.count += 1
        name = os.path.join(folder, "%s_%03d.eml" % (datetime.now().strftime("%Y%m%d_%H%M%S"), Handler.count))
        head = "Return-Path: <%s>\r\n" % envelope.mail_from
        head += "".join("Delivered-To: %s\r\n" % rcpt for rcpt in envelope.rcpt_tos)
        with open(name, "wb") as f:
            f.write(head.encode() + envelope.original_content)
        print("%s message from %s to %s stored as %s" % (datetime.now(), envelope.mail_from,
                                                         ", ".join(envelope.rcpt_tos), name), flush=True)
        return "250 Message accepted for delivery"


if __name__ == "__main__":
    os.makedirs(folder, exist_ok=True)
    controller = Controller(Handler(), hostname="127.0.0.1", port=port, authenticator=authenticator,
                            auth_required=True, auth_require_tls=False)
    controller.start()
    print("smtp listening on 127.0.0.1:%d, storing in %s" % (port, folder), flush=True)
    try:
        while True:
            time.sleep(3600)
    except KeyboardInterrupt:
        controller.stop()
