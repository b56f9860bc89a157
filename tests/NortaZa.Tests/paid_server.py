#!/usr/bin/env python3
"""For tests only: runs the server stand-in (stubs/server/server.py, same arguments) with the billing
answers of a paid member (balance 150.50, 12 searches left) in place of the unpaid ones it ships with."""
import os
import sys

sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "..", "stubs", "server"))
import server

server.BILLING.update(mtype="1", abalances="150.50", surplustimes="12")
server.main()
