#!/usr/bin/env python3
"""Stand-in for the IR stick (a USB serial adapter with an infrared head, FTDI based) and for the
pumps in front of it, so the service tool can run without hardware. Python 3, standard library.

It opens a pseudo-terminal, links it at a fixed path (--link) and registers the stick in Mono's
file-backed registry as its driver would (HKLM = $MONO_REGISTRY_PATH or /etc/mono/registry, then
LocalMachine; a folder per key, lower case, values in values.xml):
  System\\CurrentControlSet\\Enum\\USB\\Vid_0403&Pid_9D60\\<serial>   DeviceDesc
  System\\CurrentControlSet\\Enum\\FTDIBUS\\VID_0403+PID_9D60+<serial>A\\0000\\Device Parameters
                                                                   PortName = the link
The link keeps the port name the same from run to run, because Mono reads a key's values once
per process. Stopping (SIGTERM, Ctrl-C, or the end of stdin when stdin is a pipe) removes the
keys and the link, as unplugging does.
SIGUSR1 unplugs the stick and plugs it in again, as the tool asks the user to for an update.
SIGHUP reads the table again, so pumps take values edited in it (what they were sent is lost).

Every answer is built from the request and the pump table (a JSON file, see pumps.json):
  "stick": serial, description (DeviceDesc), version (C1), version_after_flash,
           bootloader_version (answer to '6'), image (optional file the stand-in writes the
           program it receives in flash mode to, as the stick's flash holds it).
  "pumps": list of {"link": "fast"|"slow", "address": n, "name": ..., "type": ..., "params": {}}.
  Fast link: "name" is parameter 218B/0 (UTF-16LE text), "type" is 2182/1, the family/type word
  (high byte < 0x20 Stratos, 0x20-0x3F Ile, 0x40-0x5F Mvie, 0xC5 SC panel). Params are keyed
  "ID/SUB" in hex, e.g. "2602/1". "eeprom" (hex bytes) is the pump's EEPROM: 262D/0 answers its
  size, a write to 2621/0 sets the access address and 2623/0 reads the word there (FFFF past it).
  Slow link: "name" is code 62 (ASCII; its prefix picks the family), "type" is code 60. Params
  are keyed by the code and any argument bytes the request carries, in hex: "50", "51 01 08"
  (trailing zero arguments are dropped: "60 00" is "60"). Codes are the ones on the wire.
  A value is a number (fast: 2 bytes, or 4 if larger; slow: 1, 2 or 4 bytes as it fits), or
  {"value": n, "size": 1|2|4}, {"text": "...", "encoding": "ascii"|"utf-16-le"} or
  {"bytes": "hex bytes"} (slow multi-value answers, e.g. 8 or 12 bytes), or {"same_as": "KEY"}:
  the parameter is another one of the pump read under a second name (reads and writes go to KEY,
  e.g. "2048/0": {"same_as": "2000/0"}, the set point in use reads what the set point got).
  A fast array object is keyed by its ID alone with a list of values, e.g. an SC panel's
  configuration data "2662": [11, 22, 33]: sub 0 answers the count (1 byte), subs 1..n the
  values (4 bytes each, or as an entry says). See scpanel.json for an SC panel.
  "writes" (optional, per pump): what a write changes besides the written key, as a pump does
  when a command object is mirrored in a status object, e.g.
  {"2002/0": {"2052/0 bit 1": "value"}, "20C0/0": {"20C1/0": 0}}: the target key (whole, or one
  bit of it) takes the written value ("value"; for a bit: set when not 0) or the number given.
Fast and slow pumps are found at addresses 0..n-1 of their link, in table order.

Protocol (requests: start byte, nibble-split payload low nibble first, EF; stick commands raw):
  F0 EF              fast scan       -> E0 n 00 EF (n fast pumps)
  E1 F1 EF           slow scan       -> F1 m 00 EF (m slow pumps)
  F3 EF, E1 F2 EF    end of session  -> no answer
  C1 EF              stick version   -> C1 hi lo EF;  C2 EF reset -> no answer
  E0 a cmd id id sub [data] EF       fast: cmd 01 read, 02 string read, 03 / 11 write (stored)
      -> E0 a cmd id id sub value [00 if string read] 00 EF;  error: E0 a 00 id id sub 01 00 EF
      (a = AA, the dummy address, gets the error answer from the stick itself)
  E1 40|a code [args] EF              slow read  -> E1 40|a code len value EF
  E1 a code len data EF               slow write -> stored, echoed: under "code" when the table
      has it, else under the read key "code 01 data[0]" with the rest of the data (51 02 00 01 sets
      "51 01" to 1)
      (a = 30, the factory address of SlowIRSerial.SetServiceMode / ServiceModeOff, writes to
      the first slow pump, the one in front of the stick; its service mode is code FA)
      slow error (unknown code): E1 00 01 01 01 EF (byte 1 = 0, byte 2 = 1, code 1 at byte 4)
  Addresses without a pump stay silent, like the infrared link.
Flash mode: after each plug-in the stick's bootloader waits --boot-seconds for a CR (what the
tool's SerialFlash.EnterFlashMode sends); a CR keeps it in the bootloader, any other byte or the
time running out starts the stick's program, which then takes that byte. Bootloader (one byte
in, one byte out): CR echoed, '6' bootloader version, '1' blank check (130 blank, 131
programmed), '2' erase (111), then an XModem receive (checksum, 128-byte blocks, each checked;
NAK every second until the first block), '5' starts the new program (0.1 s, input dropped;
the USB side stays), which answers C1 with version_after_flash.
"""
import argparse
import json
import os
import select
import shutil
import signal
import stat
import sys
import tempfile
import time
import tty
from xml.sax.saxutils import escape

USB_KEY = "system/currentcontrolset/enum/usb/vid_0403&pid_9d60"
FTDIBUS_KEY = "system/currentcontrolset/enum/ftdibus/vid_0403+pid_9d60+"
SOH, EOT, ACK, NAK, CAN = 0x01, 0x04, 0x06, 0x15, 0x18
UNKNOWN_PARAMETER = 1
FACTORY_ADDRESS = 0x30


def number(value):
    return int(value, 0) if isinstance(value, str) else int(value)


def value_bytes(entry, link):
    """The bytes a table entry answers with, most significant first."""
    if isinstance(entry, dict) and "text" in entry:
        return entry["text"].encode(entry.get("encoding", "ascii"))
    if isinstance(entry, dict) and "bytes" in entry:
        return bytes.fromhex(entry["bytes"])
    value = number(entry["value"] if isinstance(entry, dict) else entry)
    size = entry.get("size") if isinstance(entry, dict) else None
    if size is None:
        sizes = (2, 4) if link == "fast" else (1, 2, 4)
        size = next(s for s in sizes if -(1 << (8 * s - 1)) <= value < (1 << (8 * s)))
    return (value & ((1 << (8 * size)) - 1)).to_bytes(size, "big")


def param_key(text, link):
    if link == "fast":
        pid, sub = text.split("/")
        return (int(pid, 16), int(sub, 16))
    key = [int(b, 16) for b in text.split()]
    while len(key) > 1 and key[-1] == 0:
        key.pop()
    return tuple(key)


def load_pumps(table, link):
    pumps = [p for p in table["pumps"] if p["link"] == link]
    for position, pump in enumerate(pumps):
        if pump.get("address", position) != position:
            sys.exit("%s pump %r: address must be %d (position on its link)" % (link, pump.get("name"), position))
        params = {}
        alias = lambda v: isinstance(v, dict) and "same_as" in v
        for k, v in pump.get("params", {}).items():
            if isinstance(v, list) and link == "fast":
                pid = int(k, 16)
                params[(pid, 0)] = bytes([len(v)])
                for sub, item in enumerate(v, 1):
                    params[(pid, sub)] = value_bytes(item if isinstance(item, dict) else {"value": item, "size": 4}, link)
            elif not alias(v):
                params[param_key(k, link)] = value_bytes(v, link)
        pump["aliases"] = {param_key(k, link): param_key(v["same_as"], link)
                           for k, v in pump.get("params", {}).items() if alias(v)}
        if link == "fast":
            if "name" in pump:
                params[(0x218B, 0)] = pump["name"].encode("utf-16-le")
            if "type" in pump:
                params[(0x2182, 1)] = value_bytes({"value": pump["type"], "size": 2}, link)
            if "eeprom" in pump:
                pump["eeprom"] = bytes.fromhex(pump["eeprom"])
                params[(0x262D, 0)] = len(pump["eeprom"]).to_bytes(4, "big")
                params[(0x2621, 0)] = bytes(4)
                params[(0x2623, 0)] = b""
        else:
            if "name" in pump:
                params[(0x62,)] = pump["name"].encode("ascii")
            if "type" in pump:
                params[(0x60,)] = value_bytes({"value": pump["type"], "size": 1}, link)
        pump["table"] = params
        pump["writes"] = {param_key(k, link): [(param_key(t.split(" bit ")[0], link),
                                                int(t.split(" bit ")[1]) if " bit " in t else None, v)
                                               for t, v in targets.items()]
                          for k, targets in pump.get("writes", {}).items()}
    return pumps


def store(pump, key, data):
    """Stores a written value and what the pump's "writes" entry changes with it."""
    params = pump["table"]
    params[key] = bytes(data)
    written = int.from_bytes(data, "big")
    for target, bit, value in pump["writes"].get(key, []):
        value = written if value == "value" else number(value)
        old = params.get(target, b"\x00")
        if bit is None:
            params[target] = value.to_bytes(max(len(old), (value.bit_length() + 7) // 8, 1), "big")
        else:
            mask = 1 << bit
            new = (int.from_bytes(old, "big") & ~mask) | (mask if value else 0)
            params[target] = new.to_bytes(len(old), "big")


def unmask(body):
    """Joins the nibble pairs of a request; None for a raw (unsplit) stick command."""
    if len(body) % 2 or any(b > 0x0F for b in body):
        return None
    return bytes(body[i] | body[i + 1] << 4 for i in range(0, len(body), 2))


class Stick:
    def __init__(self, table, link, replug_seconds, boot_seconds, verbose):
        stick = table["stick"]
        self.serial = stick["serial"].lower()
        self.description = stick["description"]
        self.version = number(stick["version"])
        self.version_after_flash = number(stick.get("version_after_flash", self.version + 1))
        self.bootloader_version = number(stick.get("bootloader_version", 1))
        self.image = stick.get("image")
        self.fast = load_pumps(table, "fast")
        self.slow = load_pumps(table, "slow")
        self.link = os.path.abspath(link)
        self.replug_seconds = replug_seconds
        self.boot_seconds = boot_seconds
        self.verbose = verbose
        root = os.environ.get("MONO_REGISTRY_PATH") or "/etc/mono/registry"
        self.hklm = os.path.join(root, "LocalMachine")
        self.master, self.slave = os.openpty()
        tty.setraw(self.slave)  # kept open, so the port survives the program closing it
        self.pty = os.ttyname(self.slave)
        self.buffer = bytearray()
        self.bootloader = False
        self.booting_until = 0  # the bootloader's wait for a CR after a plug-in
        self.programmed = True
        self.xmodem = None  # receive state after an erase
        self.pending = None  # "replug" or "program" (start the new program)
        self.reload = None  # path of the table to read again (SIGHUP)

    def log(self, text, data=b""):
        if self.verbose:
            print("irstick: %s %s" % (text, bytes(data).hex(" ")), file=sys.stderr, flush=True)

    # ---- plugging -------------------------------------------------------------------------

    def keys(self):
        """(key of the device, folder of its values, value name, value) for both keys."""
        usb = os.path.join(self.hklm, USB_KEY, self.serial)
        ftdibus = os.path.join(self.hklm, FTDIBUS_KEY + self.serial + "a")
        return [(usb, usb, "DeviceDesc", self.description),
                (ftdibus, os.path.join(ftdibus, "0000", "device parameters"), "PortName", self.link)]

    def plug(self):
        # Each key is written aside and moved in whole, since Mono keeps the values it first
        # reads; the link comes last, as the FTDI stand-in counts a stick only when its port exists.
        os.makedirs(self.hklm, exist_ok=True)
        for key, folder, name, value in self.keys():
            aside = tempfile.mkdtemp(prefix=".irstick-", dir=self.hklm)
            os.chmod(aside, 0o755)
            values = os.path.join(aside, os.path.relpath(folder, key))
            os.makedirs(values, exist_ok=True)
            with open(os.path.join(values, "values.xml"), "w") as f:
                f.write('<values>\n<value name="%s"\ntype="string">%s</value>\n</values>\n' % (name, escape(value)))
            os.makedirs(os.path.dirname(key), exist_ok=True)
            shutil.rmtree(key, ignore_errors=True)
            os.rename(aside, key)
        os.makedirs(os.path.dirname(self.link), exist_ok=True)
        if os.path.lexists(self.link):
            os.remove(self.link)
        os.symlink(self.pty, self.link)
        self.bootloader = False
        self.booting_until = time.time() + self.boot_seconds
        self.log("plugged in at %s -> %s" % (self.link, self.pty))

    def unplug(self):
        if os.path.lexists(self.link):
            os.remove(self.link)
        for key, _, _, _ in self.keys():
            shutil.rmtree(key, ignore_errors=True)
        self.log("unplugged")

    def drain(self):
        while select.select([self.master], [], [], 0)[0]:
            os.read(self.master, 4096)
        self.buffer.clear()
        self.xmodem = None

    def replug(self):
        self.unplug()
        time.sleep(self.replug_seconds)
        self.drain()  # nothing reaches an unplugged stick
        self.plug()

    def start_program(self):
        time.sleep(0.1)
        self.drain()  # nothing reaches a starting program
        self.bootloader = False
        self.version = self.version_after_flash
        self.log("program started, version %04X" % self.version)

    def boot_input(self, data):
        """The first byte after a plug-in: CR enters flash mode, anything else starts the program."""
        self.booting_until = 0
        if data[0] == 0x0D:
            self.bootloader = True
            self.log("flash mode")

    # ---- normal mode ------------------------------------------------------------------------

    def send(self, data):
        data = bytes(data)
        self.log("<-", data)
        os.write(self.master, data)

    def frame(self, frame):
        self.log("->", frame)
        head, body = frame[0], frame[1:-1]
        logical = unmask(body)
        if head == 0xF0 and not body:
            self.send([0xE0, len(self.fast), 0x00, 0xEF])
        elif head == 0xC1 and not body:
            self.send([0xC1, self.version >> 8 & 0xFF, self.version & 0xFF, 0xEF])
        elif head == 0xE1 and body == b"\xF1":
            self.send([0xF1, len(self.slow), 0x00, 0xEF])
        elif head == 0xE0 and logical is not None and len(logical) >= 5:
            self.fast_request(logical)
        elif head == 0xE1 and logical is not None and len(logical) >= 2:
            self.slow_request(logical)
        # F3 EF, E1 F2 EF (end of session) and C2 EF (reset) get no answer

    def fast_request(self, req):
        addr, cmd, key, data = req[0], req[1], (req[2] << 8 | req[3], req[4]), req[5:]
        error = bytes([0xE0, addr, 0x00, req[2], req[3], req[4], UNKNOWN_PARAMETER, 0x00, 0xEF])
        if addr >= len(self.fast):
            if addr == 0xAA:
                self.send(error)
            return
        params = self.fast[addr]["table"]
        key = self.fast[addr]["aliases"].get(key, key)
        if key not in params or cmd not in (0x01, 0x02, 0x03, 0x11):
            self.log("fast pump %d: unknown parameter %04X/%X (cmd %02X)" % (addr, key[0], key[1], cmd))
            self.send(error)
            return
        if cmd in (0x03, 0x11) and data:
            store(self.fast[addr], key, data)
        if key == (0x2623, 0) and "eeprom" in self.fast[addr]:
            at = int.from_bytes(params[(0x2621, 0)], "big")
            params[key] = (self.fast[addr]["eeprom"][at:at + 2] + b"\xFF\xFF")[:2]
        value = params[key] + (b"\x00" if cmd == 0x02 else b"")
        self.send(bytes([0xE0, addr, cmd, req[2], req[3], req[4]]) + value + b"\x00\xEF")

    def slow_request(self, req):
        address, code, args = req[0], req[1], req[2:]
        addr = 0 if address == FACTORY_ADDRESS else address & 0x3F
        if addr >= len(self.slow):
            return
        params = self.slow[addr]["table"]
        reject = [0xE1, 0x00, 0x01, 0x01, UNKNOWN_PARAMETER, 0xEF]
        target = self.slow[addr]["aliases"].get((code,), (code,))
        if address & 0x40:
            key = param_key(" ".join("%02X" % b for b in req[1:]), "slow")
            key = self.slow[addr]["aliases"].get(key, key)
            if key not in params:
                self.log("slow pump %d: unknown code %s" % (addr, bytes(key).hex(" ")))
                self.send(reject)
                return
            value = params[key]
            self.send(bytes([0xE1, address, code, len(value)]) + value + b"\xEF")
        elif target in params and args and len(args) == args[0] + 1 and args[0]:
            store(self.slow[addr], target, args[1:])
            self.send(bytes([0xE1, address, code]) + args + b"\xEF")
        elif args and len(args) == args[0] + 1 and args[0] > 1 and param_key("%02X 01 %02X" % (code, args[1]), "slow") in params:
            store(self.slow[addr], param_key("%02X 01 %02X" % (code, args[1]), "slow"), args[2:])
            self.send(bytes([0xE1, address, code]) + args + b"\xEF")
        else:
            self.log("slow pump %d: write refused, code %02X" % (addr, code))
            self.send(reject)

    # ---- bootloader -------------------------------------------------------------------------

    def bootloader_byte(self, b):
        self.log("-> boot", bytes([b]))
        if b == 0x0D:
            self.send([b])
        elif b == ord("6"):
            self.send([self.bootloader_version])
        elif b == ord("1"):
            self.send([131 if self.programmed else 130])
        elif b == ord("2"):
            time.sleep(1)
            self.programmed = False
            self.send([111])
            self.xmodem = {"image": bytearray(), "block": 1, "buffer": bytearray(),
                           "nak_at": time.time() + 1, "until": time.time() + 60}
        elif b == ord("5") and self.programmed:
            self.pending = "program"

    def xmodem_bytes(self, data):
        x = self.xmodem
        x["buffer"] += data
        buf = x["buffer"]
        while buf:
            if buf[0] == SOH:
                if len(buf) < 132:
                    return
                block, buf[:] = bytes(buf[:132]), buf[132:]
                x["nak_at"] = None
                good = block[1] ^ block[2] == 0xFF and sum(block[3:131]) & 0xFF == block[131]
                if good and block[1] == x["block"] & 0xFF:
                    x["image"] += block[3:131]
                    x["block"] += 1
                    self.send([ACK])
                elif good and block[1] == (x["block"] - 1) & 0xFF:
                    self.send([ACK])  # repeated block
                else:
                    self.log("xmodem: bad block", block[:3])
                    self.send([NAK])
            elif buf[0] == EOT:
                self.send([ACK])
                self.log("xmodem: received %d bytes in %d blocks" % (len(x["image"]), x["block"] - 1))
                self.programmed = len(x["image"]) > 0
                if self.image:
                    with open(self.image, "wb") as f:
                        f.write(x["image"])
                self.xmodem = None
                self.bootloader_input(bytes(buf[1:]))
                return
            elif buf[0] == CAN:
                self.log("xmodem: cancelled")
                self.xmodem = None
                return
            else:
                del buf[0]

    def bootloader_input(self, data):
        for i, b in enumerate(data):
            if self.xmodem is not None:
                self.xmodem_bytes(data[i:])
                return
            if self.pending:
                return
            self.bootloader_byte(b)

    # ---- main loop --------------------------------------------------------------------------

    def run(self):
        self.plug()
        print(self.link, flush=True)
        # Started with a pipe on stdin (as a test does), the stick is unplugged when it closes.
        inputs = [self.master] + ([0] if stat.S_ISFIFO(os.fstat(0).st_mode) else [])
        try:
            while True:
                if self.pending:
                    pending, self.pending = self.pending, None
                    self.start_program() if pending == "program" else self.replug()
                if self.booting_until and time.time() >= self.booting_until:
                    self.booting_until = 0
                if self.reload:
                    with open(self.reload) as f:
                        table = json.load(f)
                    self.reload = None
                    self.fast = load_pumps(table, "fast")
                    self.slow = load_pumps(table, "slow")
                    self.log("table read again")
                x = self.xmodem
                if x and x["nak_at"] and time.time() >= x["nak_at"]:
                    if time.time() > x["until"]:
                        self.xmodem = None
                    else:
                        self.send([NAK])
                        x["nak_at"] = time.time() + 1
                ready = select.select(inputs, [], [], 0.2)[0]
                if 0 in ready and not os.read(0, 4096):
                    break
                if self.master not in ready:
                    continue
                data = os.read(self.master, 4096)
                if self.booting_until:
                    self.boot_input(data)
                if self.bootloader:
                    self.bootloader_input(data)
                    continue
                self.buffer += data
                while 0xEF in self.buffer:
                    end = self.buffer.index(0xEF) + 1
                    frame, self.buffer[:] = bytes(self.buffer[:end]), self.buffer[end:]
                    self.frame(frame)
        finally:
            self.unplug()


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description="IR stick and pump stand-in on a pseudo-terminal")
    parser.add_argument("table", nargs="?", default=os.path.join(here, "pumps.json"), help="pump table (JSON)")
    parser.add_argument("--link", default="/tmp/irstick/ttyIR0", help="fixed path of the port (a symlink)")
    parser.add_argument("--replug-seconds", type=float, default=2.0, help="how long an unplug lasts")
    parser.add_argument("--boot-seconds", type=float, default=5.0,
                        help="how long the bootloader waits for a CR after a plug-in")
    parser.add_argument("-v", "--verbose", action="store_true", help="log every exchange to stderr")
    args = parser.parse_args()
    with open(args.table) as f:
        stick = Stick(json.load(f), args.link, args.replug_seconds, args.boot_seconds, args.verbose)

    def stop(signum, frame):
        sys.exit(0)

    def replug(signum, frame):
        stick.pending = "replug"

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    signal.signal(signal.SIGUSR1, replug)
    signal.signal(signal.SIGHUP, lambda signum, frame: setattr(stick, "reload", args.table))
    stick.run()


if __name__ == "__main__":
    main()
