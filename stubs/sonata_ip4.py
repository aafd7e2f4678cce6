#!/usr/bin/env python3
"""Stand-in for the "Соната-ИП4" control unit and the devices on its bus (a device this machine
lacks). It opens a pseudo-terminal, links it as /dev/ttyUSB<n> and answers each "\\r"-terminated
command the program sends, computing every answer from the state it keeps.

    python3 stubs/sonata_ip4.py [--id 0481] [--serial 0123456] [--link /dev/ttyUSB0]
                                [--bus 02:0450,03:0525:3:1,...] [--minutes N] [--net REPLY]
                                [--table 02:0450:1,...] [--blocked] [--state FILE]

A bus entry is ADDRESS:PROGRAM_ID[:STATE[:ALARM]] in hex; a --table entry, ADDRESS:PROGRAM_ID:MODEL,
is a row of the composition the unit holds recorded at start (answered by 65). --state writes the unit's state and
the commands received, as JSON, after every command.
"""
import argparse
import json
import os
import pty
import random
import signal
import sys
import time
import tty

NOISE_IDS = {"0450", "0453", "0455", "0456", "0459", "045A", "045C", "045F",
             "0520", "0523", "0525", "0526", "0529", "052A", "052C", "0531"}
R3_IDS = {"041B", "041D", "041E", "04C0", "04C3"}
WORDS = {"41", "71", "81", "91", "B1", "C1", "D1", "E1", "F1", "01", "11", "21", "31"}
DEFAULT_BUS = "02:0450,03:0525,04:04A0,05:0436,06:0495,07:0389,08:0487,11:0459:3:1"


class Device:
    def __init__(self, address, program_id, state="2", alarm="0", active_minutes=567):
        self.address = address
        self.program_id = program_id
        self.model = "1"
        self.state = state
        self.alarm = alarm
        # 0386/0389/038A keep the channel 1 code in timbre and the channel 2 code in volume
        self.volume = 1 if program_id in ("0386", "0389", "038A") else 5
        self.timbre = 1
        self.bands = [3, 0, 1, 2, 0, 1, 3]
        self.register = 0
        self.profile = 0
        self.total_minutes = 1234
        self.active_minutes = active_minutes
        self.version = 0x0102
        self.channel2 = 0
        # 50/60: channel alarms (0389) or window time (0495); 70/80: relay masks (0389)
        self.regs = {"50": 3 if program_id in ("0495", "0496") else 0, "60": 0, "70": 6, "80": 1}
        self.outputs = {"71": 3, "81": 2, "91": 2}

    def stop(self):
        self.state = {"2": "A", "3": "B"}.get(self.state, self.state)

    def start(self):
        self.state = {"A": "2", "B": "3"}.get(self.state, self.state)


class Unit:
    def __init__(self, args):
        self.unit_id = args.id
        self.serial = args.serial
        self.enabled = not args.blocked
        self.reset_needed = 1
        self.ethernet_control = 1
        self.net = args.net
        self.netbios = "SONATA-IP4"
        self.started = time.time()
        self.bus = {}
        for entry in args.bus.split(","):
            parts = entry.split(":")
            device = Device(parts[0].upper(), *[p.upper() for p in parts[1:]], active_minutes=args.minutes)
            self.bus[device.address] = device
        self.table = {}
        for entry in filter(None, args.table.upper().split(",")):
            address, program_id, model = entry.split(":")
            self.table[address] = (program_id, model)
        self.panel_list = []
        self.panel_stamp = ""
        self.session = None
        self.log = []

    # ---- the unit's own commands ---------------------------------------------------------
    def answer(self, line):
        if line == "$01SN":
            return "!01SN" + self.unit_id
        if line == "13":
            return "ok," + self.serial
        if line in ("22", "8"):
            return "ok," + (("4" if line == "8" else "1") if self.enabled else "0")
        if line == "23":
            self.enabled = False
            return "ok"
        if line == "23,pass":
            self.enabled = True
            return "ok"
        if line == "27":
            return self.net
        if line == "59":
            return 'ok,"%s"' % self.netbios
        if line == "79":
            return "ok,%d" % self.ethernet_control
        if line == "3F":
            return "ok,12.2,"
        if line in ("78", "7F"):
            seconds = 7200 + int(time.time() - self.started)
            return "ok,%d,%d" % (seconds if line == "78" else seconds // 2, 100000)
        if line == "17":
            return "ok,%d" % self.reset_needed
        if line.startswith("18,"):
            self.reset_needed = int(line[3])
            return "ok"
        if line == "67":
            self.table.clear()
            return "ok"
        if line.startswith("66,"):
            address, program_id, model = line[3:].split(",")
            self.table[address] = (program_id, model)
            return "ok"
        if line.startswith("65,"):
            program_id, model = self.table.get(line[3:], ("0", "0"))
            return "ok,%s,%s" % (program_id.lstrip("0") or "0", model)
        return self.panel(line)

    # ---- the device list of a ДУ-4.x panel ----------------------------------------------
    def panel(self, line):
        if line == "&M01S":
            if not self.panel_list:
                return "?"
            return "!%02X%s" % (len(self.panel_list), self.panel_stamp)
        if line == "#M01C":
            self.session = []
            return "*"
        if line.startswith("#H") and self.session is not None:
            self.session.append(line[2:])
            return "*"
        if line.startswith("#M01E") and self.session is not None:
            self.panel_list, self.session = self.session, None
            self.panel_name = line[5:]
            self.panel_stamp = time.strftime("%y%m%d%H%M")
            return "*"
        if line.startswith("!") and len(line) >= 5:
            return self.bus_command(line[1:3].upper(), line[3:].upper())
        return "?"

    # ---- the bus: "!NN<cmd>" ------------------------------------------------------------
    def masks(self, row, alarm_only):
        mask = 0
        for device in self.bus.values():
            if alarm_only and device.state not in ("3", "B"):
                continue
            r, c = int(device.address[0], 16), int(device.address[1], 16)
            if row is None:
                mask |= 1 << r
            elif r == row:
                mask |= 1 << c
        return mask

    def bus_command(self, nn, cmd):
        if cmd in ("21", "01") and nn == "00":
            return "*%04X" % self.masks(None, cmd == "01")
        if cmd in ("31", "11"):
            return "*%04X" % self.masks(int(nn[0], 16), cmd == "11")
        targets = list(self.bus.values()) if nn == "00" else [d for d in self.bus.values() if d.address == nn]
        device = targets[0] if targets else None
        if cmd in WORDS or cmd[1] == "0":
            value = self.read(device, cmd) if device else 0
            return ("*%04X" if cmd in WORDS else "*%X") % value
        for device in targets:
            self.write(device, nn, cmd)
        return "*"

    def read(self, device, cmd):
        if cmd == "00":
            return int(device.state, 16)
        if cmd == "10":
            return int(device.alarm, 16)
        if cmd == "20":
            return device.timbre
        if cmd == "30":
            if device.program_id in NOISE_IDS and device.register:
                return device.bands[device.register - 1]
            return device.volume
        if cmd == "40":
            return int(device.model, 16)
        if cmd == "41":
            return int(device.program_id, 16)
        if cmd == "70" and device.program_id == "0525":
            return device.channel2
        if cmd in device.regs:
            return device.regs[cmd]
        if cmd in device.outputs:
            return device.outputs[cmd]
        if cmd == "A0":
            return device.profile
        if cmd in ("B1", "C1", "D1", "E1"):
            minutes = device.total_minutes if cmd in ("B1", "C1") else device.active_minutes
            return minutes >> 16 if cmd in ("B1", "D1") else minutes & 0xFFFF
        if cmd == "F1":
            return device.version
        return 0

    def write(self, device, nn, cmd):
        value, op = int(cmd[0], 16), cmd[1]
        if cmd == "2F":
            device.stop()
        elif cmd == "3F":
            device.start()
        elif cmd == "0E":
            self.move(device, nn)
        elif cmd == "1E":
            free = ["9%X" % i for i in range(16) if "9%X" % i not in self.bus]
            self.move(device, random.choice(free))
        elif op == "2":
            if device.program_id in NOISE_IDS:
                device.register = value
            else:
                device.timbre = value
        elif op == "3":
            if device.program_id in NOISE_IDS and device.register:
                device.bands[device.register - 1] = value
            else:
                device.volume = value
        elif op == "5" and device.program_id in R3_IDS:
            device.volume = value
        elif op == "7":
            device.channel2 = value
        elif op == "A":
            device.profile = value
        elif op == "B":
            device.model = cmd[0]
        elif op == "C":
            self.move(device, device.address[0] + cmd[0])
        elif op == "D":
            self.move(device, cmd[0] + device.address[1])

    def move(self, device, address):
        del self.bus[device.address]
        device.address = address
        self.bus[address] = device

    def dump(self, path):
        state = {"id": self.unit_id, "enabled": self.enabled, "reset_needed": self.reset_needed,
                 "table": self.table, "panel_list": self.panel_list, "log": self.log,
                 "bus": {a: dict(vars(d)) for a, d in sorted(self.bus.items())}}
        with open(path + ".tmp", "w") as f:
            json.dump(state, f, ensure_ascii=False)
        os.replace(path + ".tmp", path)


def main():
    parser = argparse.ArgumentParser(description=__doc__.split("\n")[0])
    parser.add_argument("--id", default="0481")
    parser.add_argument("--serial", default="0123456")
    parser.add_argument("--link", default="/dev/ttyUSB0")
    parser.add_argument("--bus", default=DEFAULT_BUS)
    parser.add_argument("--minutes", type=int, default=567, help="active time of each device")
    parser.add_argument("--net", default="ok,0,0012A3B4C5D6,127.0.0.1,127.0.0.1,255.0.0.0,127.0.0.1",
                        help="the reply to 27: ok,dhcp,MAC,ip,gateway,mask,dns")
    parser.add_argument("--table", default="", help="the recorded composition: ADDRESS:PROGRAM_ID:MODEL,...")
    parser.add_argument("--blocked", action="store_true", help="start in normal (blocked) mode")
    parser.add_argument("--state")
    args = parser.parse_args()
    unit = Unit(args)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))  # the link is removed on a plain kill too
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    if args.state:
        unit.dump(args.state)
    pending = b""
    try:
        while True:
            pending += os.read(master, 1024)
            while b"\r" in pending:
                raw, pending = pending.split(b"\r", 1)
                line = raw.decode("cp1251").strip()
                if not line:
                    continue
                unit.log.append(line)
                # the unit answers after the command has gone down the line, never at once
                time.sleep(0.01)
                os.write(master, (unit.answer(line) + "\r").encode("cp1251"))
                if args.state:
                    unit.dump(args.state)
    finally:
        os.remove(args.link)


if __name__ == "__main__":
    main()
