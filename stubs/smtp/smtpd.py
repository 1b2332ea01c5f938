#!/usr/bin/python3
"""Mail server stand-in for eMailerService (aiosmtpd): SMTP on localhost:587 with STARTTLS and AUTH.
Any login is taken; each message received is stored as N.eml in the folder given, and the login
it came under as one line of N.user beside it.
Usage: smtpd.py <folder> <cert.pem> <key.pem>"""
import os, ssl, sys, threading
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

folder, cert, key = sys.argv[1:4]
os.makedirs(folder, exist_ok=True)
count = 0
lock = threading.Lock()

class Handler:
    async def handle_DATA(self, server, session, envelope):
        global count
        with lock:
            count += 1
            name = os.path.join(folder, str(count))
        with open(name + ".user", "w") as f:
            f.write((session.login_data or b"").decode() + "\n")
        with open(name + ".eml", "wb") as f:
            f.write(envelope.original_content)
        return "250 OK"

def accept(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=True, auth_data=auth_data)

# Mono's TLS client offers only signature algorithms that OpenSSL 3 refuses at its default level.
context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.load_cert_chain(cert, key)
context.set_ciphers("DEFAULT:@SECLEVEL=0")
context.minimum_version = ssl.TLSVersion.TLSv1

controller = Controller(Handler(), hostname="localhost", port=587, tls_context=context,
                        require_starttls=True, authenticator=accept, auth_require_tls=True)
controller.start()
print("SMTP stand-in on localhost:587, mail to " + folder, flush=True)
threading.Event().wait()
