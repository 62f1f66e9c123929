// The DALI interface module (TDS13621) on the unit's bus and the ballasts (DALI control gear) on
// its line, each with its own random (long) address, short address and arc level. The module's
// session (Start/StopDaliInterfaceSession) is kept in its state. SendDaliMessage puts a forward
// frame (address byte, data byte) on the line; the ballasts act on it and answer by IEC 62386-102
// as the program's DALI service uses it (a configuration command is taken at its first sending).
// No answer is NO_ANSWER, one answer OK, the answers of several a collision: INVALID_ANSWER. After
// each frame the line is written to /cyladex/dali/ballasts: "long XXXXXX short N level N" a
// ballast (short - for none), then "session open" or "session closed".
//   --ballasts 0,5,-   the ballasts' short addresses (- for none); by default three at random ones.
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CentralUnit;

public partial class InterfaceEndpoint
{
    // The module stands where the configuration sent puts the DALI interface (TDS13621); before one is sent, at output address 120 (O20).
    public static BusAddress DaliModule => Installation.Interfaces().Where(x => x.Tds == 13621).Select(x => x.Address).FirstOrDefault()
        ?? new BusAddress { CentralUnitNumber = 1, BusNumber = 1, AddressNumber = 120 };

    private const int None = 0xFF;

    private class Ballast
    {
        public int Long = Random.Shared.Next(0x1000000), Short = None, Level = Random.Shared.Next(255), Dtr, FadeTime, Groups;
        public bool Initialised, Withdrawn;
    }

    private static readonly List<Ballast> Ballasts = (Program.Options.GetValueOrDefault("ballasts")?.Split(',')
            ?? Enumerable.Range(0, 64).OrderBy(x => Random.Shared.Next()).Take(3).Select(x => x.ToString()).ToArray())
        .Select(x => new Ballast { Short = x == "-" ? None : int.Parse(x) }).ToList();

    private static int search = 0xFFFFFF;
    private static bool session;

    public override Task<Empty> StartDaliInterfaceSession(BusAddress request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        Expect(DaliModule, request);
        lock (Ballasts) { session = true; Save(); }
        return Task.FromResult(new Empty());
    }

    public override Task<Empty> StopDaliInterfaceSession(BusAddress request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        Expect(DaliModule, request);
        lock (Ballasts) { session = false; Save(); }
        return Task.FromResult(new Empty());
    }

    public override Task<DaliResponse> SendDaliMessage(DaliMessage request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        Expect(DaliModule, request.InterfaceAddress);
        List<int> answers;
        lock (Ballasts)
        {
            answers = Frame(request.DaliAddress & 0xFF, request.DaliCommand & 0xFF);
            Save();
        }
        if (!request.IsResponseExpected) return Task.FromResult(new DaliResponse { ResponseStatus = DaliResponse.Types.ResponseStatus.NoDataAvailable });
        if (answers.Count == 0) return Task.FromResult(new DaliResponse { ResponseStatus = DaliResponse.Types.ResponseStatus.NoAnswer });
        if (answers.Count > 1) return Task.FromResult(new DaliResponse { ResponseStatus = DaliResponse.Types.ResponseStatus.InvalidAnswer });
        return Task.FromResult(new DaliResponse { ResponseStatus = DaliResponse.Types.ResponseStatus.Ok, Response = answers[0] });
    }

    // The answers of the ballasts to one forward frame.
    private static List<int> Frame(int address, int data)
    {
        var answers = new List<int>();
        void Answer(bool yes, int value = 0xFF) { if (yes) answers.Add(value); }
        if (address >= 0xA1 && address <= 0xCB && (address & 1) == 1)
        {
            // Special commands: every ballast hears them.
            foreach (var b in Ballasts)
                switch (address)
                {
                    case 0xA1: b.Initialised = false; break;                                       // TERMINATE
                    case 0xA3: b.Dtr = data; break;                                                // DATA TRANSFER REGISTER
                    case 0xA5:                                                                     // INITIALISE
                        if (data == 0 || data == 0xFF && b.Short == None || (data & 0x81) == 1 && b.Short == data >> 1)
                        { b.Initialised = true; b.Withdrawn = false; }
                        break;
                    case 0xA7: if (b.Initialised) b.Long = Random.Shared.Next(0x1000000); break;   // RANDOMISE
                    case 0xA9: Answer(b.Initialised && !b.Withdrawn && b.Long <= search); break;   // COMPARE
                    case 0xAB: b.Withdrawn |= b.Initialised && b.Long == search; break;            // WITHDRAW
                    case 0xB7: if (b.Initialised && b.Long == search) b.Short = data == 0xFF ? None : data >> 1 & 0x3F; break; // PROGRAM SHORT ADDRESS
                    case 0xB9: Answer(b.Initialised && b.Short == (data >> 1 & 0x3F)); break;     // VERIFY SHORT ADDRESS
                    case 0xBB: Answer(b.Initialised && b.Long == search, b.Short == None ? None : b.Short << 1 | 1); break; // QUERY SHORT ADDRESS
                }
            // SEARCHADDRH, M, L
            if (address == 0xB1) search = search & 0x00FFFF | data << 16;
            if (address == 0xB3) search = search & 0xFF00FF | data << 8;
            if (address == 0xB5) search = search & 0xFFFF00 | data;
            return answers;
        }
        // Broadcast, a group (100GGGGS) or a short address (0AAAAAAS); S=0: direct arc power level.
        foreach (var b in Ballasts.Where(b => (address & 0xFE) == 0xFE || (address & 0xE0) == 0x80 && (b.Groups >> (address >> 1 & 0x0F) & 1) == 1
                                              || (address & 0x80) == 0 && b.Short == address >> 1))
        {
            if ((address & 1) == 0) { if (data != 0xFF) b.Level = data; continue; }
            if (data >= 96 && data < 112) b.Groups |= 1 << (data - 96);                            // ADD TO GROUP
            if (data >= 112 && data < 128) b.Groups &= ~(1 << (data - 112));                       // REMOVE FROM GROUP
            switch (data)
            {
                case 0: b.Level = 0; break;                                                        // OFF
                case 5: b.Level = 254; break;                                                      // RECALL MAX LEVEL
                case 6: b.Level = 1; break;                                                        // RECALL MIN LEVEL
                case 32: b.Level = 254; b.Groups = 0; break;                                       // RESET
                case 33: b.Dtr = b.Level; break;                                                   // STORE ACTUAL LEVEL IN THE DTR
                case 46: b.FadeTime = b.Dtr; break;                                                // STORE THE DTR AS FADE TIME
                case 128: b.Short = b.Dtr == 0xFF ? None : b.Dtr >> 1 & 0x3F; break;               // STORE DTR AS SHORT ADDRESS
                case 144: Answer(true, (b.Level > 0 ? 0x04 : 0) | (b.Short == None ? 0x40 : 0)); break; // QUERY STATUS
                case 145: Answer(true); break;                                                     // QUERY CONTROL GEAR
                case 150: Answer(b.Short == None); break;                                          // QUERY MISSING SHORT ADDRESS
                case 151: Answer(true, 1); break;                                                  // QUERY VERSION NUMBER
                case 152: Answer(true, b.Dtr); break;                                              // QUERY CONTENT DTR
                case 153: Answer(true, 6); break;                                                  // QUERY DEVICE TYPE (LED)
                case 160: Answer(true, b.Level); break;                                            // QUERY ACTUAL LEVEL
                case 192: Answer(true, b.Groups & 0xFF); break;                                    // QUERY GROUPS 0-7
                case 193: Answer(true, b.Groups >> 8); break;                                      // QUERY GROUPS 8-15
                case 194: Answer(true, b.Long >> 16); break;                                       // QUERY RANDOM ADDRESS H
                case 195: Answer(true, b.Long >> 8 & 0xFF); break;                                 // QUERY RANDOM ADDRESS M
                case 196: Answer(true, b.Long & 0xFF); break;                                      // QUERY RANDOM ADDRESS L
            }
        }
        return answers;
    }

    private static void Save()
    {
        var path = Program.Local("/cyladex/dali/ballasts");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Written aside and moved in place, so a reader never sees a half-written line.
        File.WriteAllLines(path + ".new",
            Ballasts.Select(b => $"long {b.Long:X6} short {(b.Short == None ? "-" : b.Short.ToString())} level {b.Level}")
                .Append("session " + (session ? "open" : "closed")));
        File.Move(path + ".new", path, true);
    }
}
