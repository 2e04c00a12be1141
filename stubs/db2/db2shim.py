#!/usr/bin/env python3
"""Stand-in for the DB2 server's SQL dialect: a TCP relay from 127.0.0.1:50000 to the PostgreSQL
stand-in on 127.0.0.1:55432. In the client's Query and Parse messages it writes DB2's special
register CURRENT TIMESTAMP as PostgreSQL's CURRENT_TIMESTAMP (the same length); all else passes as it is."""
import socket, struct, threading

LISTEN, SERVER = ("127.0.0.1", 50000), ("127.0.0.1", 55432)


def read(sock, n):
    data = b""
    while len(data) < n:
        part = sock.recv(n - len(data))
        if not part:
            raise EOFError
        data += part
    return data


def client_to_server(client, server):
    try:
        # untyped packets (SSL or GSS request) until the startup message
        while True:
            head = read(client, 8)
            length, code = struct.unpack("!ii", head)
            server.sendall(head + read(client, length - 8))
            if code not in (80877103, 80877104):
                break
        while True:
            head = read(client, 5)
            body = read(client, struct.unpack("!i", head[1:])[0] - 4)
            if head[:1] in (b"Q", b"P"):
                body = body.replace(b"CURRENT TIMESTAMP", b"CURRENT_TIMESTAMP")
            server.sendall(head + body)
    except (EOFError, OSError):
        pass
    for sock in (client, server):
        sock.close()


def server_to_client(server, client):
    try:
        while True:
            data = server.recv(65536)
            if not data:
                break
            client.sendall(data)
    except OSError:
        pass
    client.close()


listener = socket.create_server(LISTEN)
while True:
    client, _ = listener.accept()
    server = socket.create_connection(SERVER)
    threading.Thread(target=client_to_server, args=(client, server), daemon=True).start()
    threading.Thread(target=server_to_client, args=(server, client), daemon=True).start()
