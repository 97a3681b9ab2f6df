#!/usr/bin/python3
# Stands in for the vendor's FTP servers: the mail, salary and fax upload targets of clsEasyFax.FtpUpload
# (settings FtpMailUrl, FtpSalaryUrl, FtpFaxUrl with FtpMailUser/FtpMailPassword, FtpFaxUser/FtpFaxPassword)
# and the mail upload of clsSendMail.FtpUpload (SendMailFtpUrl, SendMailFtpUser, SendMailFtpPassword).
# Debian's python3-pyftpdlib serves them on the host and port of those URLs (127.0.0.1:2121 in
# src/App.config). Users and folders are read from the program's config: each user the settings name
# gets ROOT/<user> as its home, and each target URL's path is a folder under it, so an upload lands in
# ROOT/<user>/<path of the URL>/<file name>. It keeps the files; it sends no fax and no mail.
#
# Usage: /usr/bin/python3 ftpd.py --config src/App.config --root /tmp/selvalin-servers/ftp
import argparse
import os
import sys
import xml.etree.ElementTree as ET
from urllib.parse import urlsplit

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

# (folder URL setting, user setting, password setting) of each upload target.
TARGETS = [
    ("FtpMailUrl", "FtpMailUser", "FtpMailPassword"),
    ("FtpSalaryUrl", "FtpMailUser", "FtpMailPassword"),
    ("FtpFaxUrl", "FtpFaxUser", "FtpFaxPassword"),
    ("SendMailFtpUrl", "SendMailFtpUser", "SendMailFtpPassword"),
]


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--config", required=True, help="the program's App.config (or wellazo.exe.config)")
    ap.add_argument("--root", required=True, help="folder that holds one home folder per user")
    args = ap.parse_args()

    settings = {e.get("key"): e.get("value") for e in ET.parse(args.config).getroot().iter("add")}
    users = {}
    address = None
    for url_key, user_key, pass_key in TARGETS:
        url = urlsplit(settings[url_key])
        if url.scheme != "ftp" or url.hostname not in ("127.0.0.1", "localhost"):
            sys.exit("%s does not point at an FTP server on this machine: %s" % (url_key, settings[url_key]))
        here = ("127.0.0.1", url.port or 21)
        if address and address != here:
            sys.exit("the FTP settings name more than one server: %s and %s" % (address, here))
        address = here
        user, password = settings[user_key], settings[pass_key]
        if users.get(user, (password, None))[0] != password:
            sys.exit("user %s has two passwords in the settings" % user)
        home = os.path.join(os.path.abspath(args.root), user)
        os.makedirs(os.path.join(home, url.path.strip("/")), exist_ok=True)
        users[user] = (password, home)

    authorizer = DummyAuthorizer()
    for user, (password, home) in users.items():
        # list, change folder, read, upload, rename, delete, make folder (what FtpWebRequest may ask).
        authorizer.add_user(user, password, home, perm="elradfmw")
    handler = FTPHandler
    handler.authorizer = authorizer
    handler.banner = "selvalin FTP stand-in ready."
    server = FTPServer(address, handler)
    print("FTP stand-in on %s:%d, users: %s" % (address[0], address[1], ", ".join(sorted(users))), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
