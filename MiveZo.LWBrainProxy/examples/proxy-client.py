#!/usr/bin/env python3
# Example POS-side client of LWBrainProxy: one JSON request per connection (the proxy answers and closes), then it
# registers for notifications (PROXY_NOTIFICATION_SOCKET: the proxy later connects back to the address and port the
# request came from) and prints each notification it gets.
# usage: proxy-client.py <proxy port> <venue user> <venue password> <patron_id> <venue_quickpay_id> <ticket_id>
import json, socket, sys

port, user, password, patron, quickpay, ticket = sys.argv[1], sys.argv[2], sys.argv[3], sys.argv[4], sys.argv[5], sys.argv[6]


def ask(request, local_port=0):
    s = socket.socket()
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind(("127.0.0.1", local_port))
    s.connect(("127.0.0.1", int(port)))
    s.sendall(json.dumps(request).encode())
    answer = b"".join(iter(lambda: s.recv(4096), b""))
    local = s.getsockname()[1]
    s.close()
    print(">>", request["action"], "\n<<", answer.decode(), flush=True)
    return json.loads(answer), local


login, _ = ask({"action": "PROXY_LOGIN", "user_name": user, "password": password, "device_id": "pos-1"})
token = login["body"]["access_token"]
ask({"action": "PROXY_GET_CHECK_LIST", "token": token})
ask({"action": "PROXY_GET_PATRONS", "token": token})
ask({"action": "PROXY_PATRON_ASSIGN", "token": token, "patron_id": patron, "venue_quickpay_id": quickpay,
     "ticket_id": ticket, "employee_name": "Jo"})
_, local = ask({"action": "PROXY_NOTIFICATION_SOCKET"})

listener = socket.socket()
listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
listener.bind(("127.0.0.1", local))
listener.listen(5)
print("waiting for notifications on 127.0.0.1:%d" % local, flush=True)
while True:
    c, _ = listener.accept()
    print("notification:", b"".join(iter(lambda: c.recv(4096), b"")).decode(), flush=True)
    c.close()
