/*
 * Turns the function-set relationships of many device and function types into semicolon-separated
 * text lines appended to a caller's StringBuilder. Each public overload picks the function sets of
 * one source type, often runs them through Clone, stamps an NbtType tag, derives opposites and
 * output bindings through the getTragetFunction callback, and hands each record to the TTFncSet
 * overload, which dispatches on mFnc to a private per-function writer. Records start with "-";
 * lines starting with "c" or "o" written right after a record carry its index, fade, address-list
 * or opposite data. The class keeps no state, so output order follows call order exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    /// <summary>
    /// Has no fields: every method writes only to the StringBuilder passed in. Several overloads
    /// change NbtType on objects owned by the source rather than on the result of Clone, so the
    /// caller's model carries those tags after a write.
    /// </summary>
    public sealed class IniWriterFunctionSet
    {
        /// <summary>
        /// Writes each fan function set that has a device as an "a" record, then its opposite ("o")
        /// and its output binding ("b") when their mFnc is non-zero. Each of these records is
        /// followed by a "c;i;&lt;key&gt;" line carrying the dictionary key of the entry, so all
        /// lines written for one entry share the same key.
        /// </summary>
        public void WriteFunctionSet(TTFan source, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction, bool addFeedback = true)
        {
            // Entries without a device are skipped, so written keys need not be consecutive: with
            // keys 0, 1 and 2 where only entry 1 has no device, the output carries keys 0 and 2
            // only.
            foreach (KeyValuePair<int, TTFncSet> namedFunctionSet in source.mFunctionSetList.Where(x => x.Value.HasDevice()))
            {
                // The tags are set on the object Clone returns, not on the entry stored in
                // mFunctionSetList; the opposite and the binding are both derived from that tagged
                // object.
                TTFncSet input = namedFunctionSet.Value.Clone();
                input.NbtType = "a";
                // GetOpposite and GetOutputBinding receive the callback that resolves a function
                // set to its target device; both results are retagged right after, so whatever tag
                // they arrive with does not reach the output.
                TTFncSet opposit = input.GetOpposite(getTragetFunction);
                opposit.NbtType = "o";
                TTFncSet binding = input.GetOutputBinding(source, getTragetFunction);
                binding.NbtType = "b";
                this.WriteFunctionSet(input, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("i");
                builder.Append(";");
                builder.Append(namedFunctionSet.Key);
                builder.AppendLine();
                // An mFnc of zero marks an absent opposite; such an opposite produces neither a
                // record nor an index line.
                if (opposit.mFnc != 0)
                {
                    this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("i");
                    builder.Append(";");
                    builder.Append(namedFunctionSet.Key);
                    builder.AppendLine();
                }

                // A binding with mFnc zero is dropped together with its index line, in the same
                // way as the opposite.
                if (binding.mFnc != 0)
                {
                    this.WriteFunctionSet(binding, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("i");
                    builder.Append(";");
                    builder.Append(namedFunctionSet.Key);
                    builder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Writes the three heating or cooling outputs of a climate sensor, chosen by
        /// heatOrCoolmode, each followed by a "c;i;&lt;index&gt;;&lt;mode&gt;" line. Only outputs
        /// with a device are written, and each of them must resolve through getTragetFunction, or
        /// an exception stops the write part-way with the earlier lines already in the builder.
        /// </summary>
        public void WriteFunctionSet(TTSensor source, StringBuilder builder, string heatOrCoolmode, Func<TTFncSet, TTDevice> getTragetFunction, bool addFeedback = true)
        {
            List<TTFncSet> settings = new List<TTFncSet>();
            // The mode is compared case-sensitively: only the exact strings "h" and "c" are
            // accepted.
            if (heatOrCoolmode == "h")
            {
                settings.Add(source.HeatingOutput1);
                // With a Dimmer control method the second slot holds a placeholder from
                // TTFncSet.Empty.Clone(), so the list always has three entries and the written
                // order stays first, second, third.
                if (source.HeatingControlMethode != Functions.Dimmer)
                {
                    settings.Add(source.HeatingOutput2);
                }
                else
                {
                    settings.Add(TTFncSet.Empty.Clone());
                }

                settings.Add(source.HeatingOutput3);
            }
            else if (heatOrCoolmode == "c")
            {
                settings.Add(source.CoolingOutput1);
                if (source.HeatingControlMethode != Functions.Dimmer)
                {
                    settings.Add(source.CoolingOutput2);
                }
                else
                {
                    settings.Add(TTFncSet.Empty.Clone());
                }

                settings.Add(source.CoolingOutput3);
            }
            else
            {
                // Any other mode, null included, throws before anything has been appended to the
                // builder by this method.
                throw new NotImplementedException("writing cimate control output for mode " + heatOrCoolmode + " not implemented");
            }

            // index counts written outputs, not slots: with a device on the first and third
            // outputs only, they are written with indices 0 and 1.
            int index = 0;
            foreach (TTFncSet setting in settings)
            {
                if (setting.HasDevice())
                {
                    TTFncSet source1 = setting.Clone();
                    // The check runs on the object Clone returned. When the function cannot be
                    // found, the message carries the sensor name, mFnc and Load, and outputs
                    // earlier in the list have already been written.
                    if (!source1.IsFunctionPresent(getTragetFunction))
                    {
                        throw new Exception("writing for sensor " + source.Name + " function does not exist " + source1.mFnc.ToString() + " " + source1.Load.ToString());
                    }

                    // The main output is tagged "a" before its opposite and binding are derived
                    // from it.
                    source1.NbtType = "a";
                    TTFncSet opposit = source1.GetOpposite(getTragetFunction);
                    opposit.NbtType = "o";
                    TTFncSet binding = source1.GetOutputBinding(source, getTragetFunction);
                    binding.NbtType = "b";
                    this.WriteFunctionSet(source1, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("i");
                    builder.Append(";");
                    // The index line ends with the mode, e.g. "c;i;0;h" for the first written
                    // heating output; the opposite and binding lines below repeat the same index
                    // and mode.
                    builder.Append(index);
                    builder.Append(";");
                    builder.Append(heatOrCoolmode);
                    builder.AppendLine();
                    // An opposite is written only when it has a device. The binding is written
                    // when addFeedback is set and the binding has a function.
                    if (opposit.HasDevice())
                    {
                        this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                        builder.Append("c");
                        builder.Append(";");
                        builder.Append("i");
                        builder.Append(";");
                        builder.Append(index);
                        builder.Append(";");
                        builder.Append(heatOrCoolmode);
                        builder.AppendLine();
                    }

                    if (addFeedback && binding.mFnc != 0)
                    {
                        this.WriteFunctionSet(binding, builder, InputSource.Generictype);
                        builder.Append("c");
                        builder.Append(";");
                        builder.Append("i");
                        builder.Append(";");
                        builder.Append(index);
                        builder.Append(";");
                        builder.Append(heatOrCoolmode);
                        builder.AppendLine();
                    }

                    // Reached only for written outputs, so skipped slots leave no gap in the index
                    // sequence.
                    index++;
                }
            }
        }

        /// <summary>
        /// Writes every function set of a calculation, each passed through Clone and tagged "m",
        /// followed by "c;i;&lt;position&gt;;&lt;operator&gt;". The position counts every set and
        /// the operator is the mOperators entry at that same position cast to int, so mOperators
        /// needs an entry for each position GetAllFunctionSets yields; no mFnc or device filter
        /// applies here.
        /// </summary>
        public void WriteFunctionSet(TTCalculation source, StringBuilder builder)
        {
            int calculationIndex = 0;
            foreach (TTFncSet functionSet in source.GetAllFunctionSets().Select(x => x.Clone()))
            {
                functionSet.NbtType = "m";
                this.WriteFunctionSet(functionSet, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("i");
                builder.Append(";");
                builder.Append(calculationIndex);
                builder.Append(";");
                builder.Append((int)source.mOperators[calculationIndex]);
                builder.AppendLine();
                calculationIndex++;
            }
        }

        /// <summary>
        /// Writes each function set of a video door phone that has a device, tagged "a" on the
        /// result of Clone; no index, opposite or binding lines follow.
        /// </summary>
        public void WriteFunctionSet(TTVideoDoorPhone source, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            foreach (TTFncSet functionSet in source.GetAllFunctionSets().Where(x => x.HasDevice()).Select(x => x.Clone()))
            {
                functionSet.NbtType = "a";
                this.WriteFunctionSet(functionSet, builder, InputSource.Generictype);
            }
        }

        /// <summary>
        /// Writes every function set of a regime group as an "a" record on the result of Clone,
        /// followed by its opposite when that has a non-zero mFnc. The opposite is derived after
        /// tagging and is written with whatever NbtType GetOpposite gives it; no index lines are
        /// written.
        /// </summary>
        public void WriteFunctionSet(TTRegimeGroup source, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            foreach (TTFncSet functionSet in source.GetAllFunctionSets().Select(x => x.Clone()))
            {
                functionSet.NbtType = "a";
                TTFncSet opposit = functionSet.GetOpposite(getTragetFunction);
                this.WriteFunctionSet(functionSet, builder, InputSource.Generictype);
                if (opposit.mFnc != 0)
                {
                    this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                }
            }
        }

        /// <summary>
        /// Writes a regime in two passes over GetAllFunctionSets. The first pass takes sets already
        /// tagged "a", writes each with a "c;i;&lt;n&gt;" line and, when Toggle is set, its
        /// opposite with the same n. The second pass takes sets tagged "O" and writes each as one
        /// line of its own fields followed by the address triplets from GetAddresList.
        /// </summary>
        public void WriteFunctionSet(TTRegime source, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            int functionSetIndex = 0;
            // The NbtType comparison is ordinal and case-sensitive, so "a" sets and "O" sets fall
            // into separate passes and a set with any other tag is not written at all.
            foreach (TTFncSet functionSet in source.GetAllFunctionSets().Where(x => x.NbtType == "a"))
            {
                TTFncSet toWriteFunctionSet = functionSet.Clone();
                toWriteFunctionSet.NbtType = "a";
                // Clearing OppositLvl on the written object makes the per-function writers that
                // test it (regime, motor and sensor) skip their "c;o" line, so the main record
                // carries no opposite data.
                toWriteFunctionSet.OppositLvl = null;
                this.WriteFunctionSet(toWriteFunctionSet, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("i");
                builder.Append(";");
                // n counts only the "a" sets, starting at 0.
                builder.Append(functionSetIndex);
                builder.AppendLine();
                if (source.Toggle)
                {
                    // The opposite is taken from a fresh Clone of the stored set, which still has
                    // its OppositLvl, rather than from toWriteFunctionSet, where it was cleared.
                    TTFncSet opposit = functionSet.Clone().GetOpposite(getTragetFunction);
                    if (opposit.mFnc != 0)
                    {
                        this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                        builder.Append("c");
                        builder.Append(";");
                        builder.Append("i");
                        builder.Append(";");
                        builder.Append(functionSetIndex);
                        builder.AppendLine();
                    }
                }

                functionSetIndex++;
            }

            foreach (TTFncSet functionSet in source.GetAllFunctionSets().Where(x => x.NbtType == "O"))
            {
                // This line is built here rather than through the dispatcher:
                // "-;O;<mFnc>;<Centrale>;<Load>;<Act as byte>;<Lvl>", followed by three fields per
                // address.
                builder.Append("-");
                builder.Append(";");
                builder.Append("O");
                builder.Append(";");
                builder.Append(functionSet.mFnc);
                builder.Append(";");
                builder.Append(functionSet.Centrale);
                builder.Append(";");
                builder.Append(functionSet.Load);
                builder.Append(";");
                builder.Append((byte)functionSet.Act);
                builder.Append(";");
                builder.Append(functionSet.Lvl);
                // Each address adds ";<CentralUnit>;<mFnc>;<mNr>", so a set with two addresses
                // ends with six extra fields; with no addresses the line ends after Lvl.
                foreach (TTAdres temporaryAdres in functionSet.GetAddresList())
                {
                    builder.Append(";");
                    builder.Append(temporaryAdres.CentralUnit);
                    builder.Append(";");
                    builder.Append(temporaryAdres.mFnc);
                    builder.Append(";");
                    builder.Append(temporaryAdres.mNr);
                }

                builder.AppendLine();
            }
        }

        /// <summary>
        /// Writes the clock line's output only when its mFnc is non-zero. No Clone is used here, so
        /// the "a" tag is set on the clock line's own mOutput.
        /// </summary>
        public void WriteFunctionSet(TTClockLine source, StringBuilder builder)
        {
            if (source.mOutput.mFnc != 0)
            {
                TTFncSet outputFunctionRelationShip = source.mOutput;
                outputFunctionRelationShip.NbtType = "a";
                this.WriteFunctionSet(outputFunctionRelationShip, builder, InputSource.Generictype);
            }
        }

        /// <summary>
        /// Writes the first output of a system service when its mFnc is non-zero, tagging that
        /// output object itself with "a". First() throws InvalidOperationException when
        /// GetAllOutputs yields nothing, and GetAllOutputs is evaluated twice, once for the test
        /// and once for the object that is tagged and written.
        /// </summary>
        public void WriteFunctionSet(TTSystemService source, StringBuilder builder)
        {
            if (source.GetAllOutputs().First().mFnc != 0)
            {
                TTFncSet outputFunctionRelationShip = source.GetAllOutputs().First();
                outputFunctionRelationShip.NbtType = "a";
                this.WriteFunctionSet(outputFunctionRelationShip, builder, InputSource.Generictype);
            }
        }

        /// <summary>
        /// Writes an if-then-else function: the condition as a condition line tagged "c", then the
        /// true branch and the false branch. Each branch with a non-zero mFnc writes its action
        /// ("a"), its opposite and its binding ("b"), every record followed by "c;n;t" for the true
        /// branch or "c;n;e" for the false branch.
        /// </summary>
        public void WriteFunctionSet(TTIfElseFnc source, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // The "c" tag goes onto the source's own mCondition, not onto the result of Clone.
            source.mCondition.NbtType = "c";
            this.WriteFunctionSetForCondition(source.mCondition, builder);
            if (source.mContrue.mFnc != 0)
            {
                TTFncSet contrue = source.mContrue.Clone();
                contrue.NbtType = "a";
                // The opposite is derived from the tagged clone before anything is written and
                // keeps whatever NbtType GetOpposite gives it.
                TTFncSet opposit = contrue.GetOpposite(getTragetFunction);
                this.WriteFunctionSet(contrue, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("n");
                builder.Append(";");
                builder.Append("t");
                builder.AppendLine();
                if (opposit.mFnc != 0)
                {
                    this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("n");
                    builder.Append(";");
                    builder.Append("t");
                    builder.AppendLine();
                }

                // The binding goes through the general dispatcher, so it is a normal record whose
                // tag field reads "b", followed by the same "c;n;t" line as the action.
                TTFncSet binding = contrue.GetOutputBinding(source, getTragetFunction);
                binding.NbtType = "b";
                if (binding.mFnc != 0)
                {
                    this.WriteFunctionSet(binding, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("n");
                    builder.Append(";");
                    builder.Append("t");
                    builder.AppendLine();
                }
            }

            // Same sequence as the true branch, marked with "e". The branches are tested
            // independently, so either, both or neither may appear in the output.
            if (source.mConfalse.mFnc != 0)
            {
                TTFncSet confalse = source.mConfalse.Clone();
                confalse.NbtType = "a";
                TTFncSet opposit = confalse.GetOpposite(getTragetFunction);
                this.WriteFunctionSet(confalse, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("n");
                builder.Append(";");
                builder.Append("e");
                builder.AppendLine();
                if (opposit.mFnc != 0)
                {
                    this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("n");
                    builder.Append(";");
                    builder.Append("e");
                    builder.AppendLine();
                }

                TTFncSet binding = confalse.GetOutputBinding(source, getTragetFunction);
                binding.NbtType = "b";
                if (binding.mFnc != 0)
                {
                    this.WriteFunctionSet(binding, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("n");
                    builder.Append(";");
                    builder.Append("e");
                    builder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Writes each non-zero output of a condition as a condition line tagged "c", followed by
        /// "c;v;&lt;slot&gt;;&lt;logic&gt;". The slot counts every entry of mOutp, skipped ones
        /// included, and the tag is set on the stored entries themselves.
        /// </summary>
        public void WriteFunctionSet(TTCondition source, StringBuilder builder)
        {
            for (int i = 0; i < source.mOutp.Length; i++)
            {
                if (source.mOutp[i].mFnc != 0)
                {
                    source.mOutp[i].NbtType = "c";
                    this.WriteFunctionSetForCondition(source.mOutp[i], builder);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("v");
                    builder.Append(";");
                    builder.Append(i);
                    builder.Append(";");
                    // The first slot always gets 0 and mLogic[0] is never read; later slots get
                    // mLogic[i] + 1, so slot 2 with mLogic[2] equal to 1 writes "c;v;2;2".
                    builder.Append(i == 0 ? 0 : source.mLogic[i] + 1);
                    builder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Writes a process function: its check as a condition line tagged "c", then its output as
        /// "a", the opposite, and the output binding as a dedicated "-;b" line from
        /// WriteFunctionSetForBindingOutput. No index lines follow any of these records.
        /// </summary>
        public void WriteFunctionSet(TTProcesFnc source, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            source.mChk.NbtType = "c";
            this.WriteFunctionSetForCondition(source.mChk, builder);
            TTFncSet outputFunctionRelationShip = source.mOutp.Clone();
            outputFunctionRelationShip.NbtType = "a";
            // The opposite is derived before the output's mFnc is tested, and its own test is
            // independent, so an opposite can be written even when the output itself is not.
            TTFncSet opposit = outputFunctionRelationShip.GetOpposite(getTragetFunction);
            if (outputFunctionRelationShip.mFnc != 0)
            {
                this.WriteFunctionSet(outputFunctionRelationShip, builder, InputSource.Generictype);
            }

            if (opposit.mFnc != 0)
            {
                this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
            }

            // The binding is taken from the tagged output; WriteFunctionSetForBindingOutput writes
            // a literal "b" itself and does not read the tag set on it.
            TTFncSet binding = outputFunctionRelationShip.GetOutputBinding(source, getTragetFunction);
            binding.NbtType = "b";
            if (binding.mFnc != 0)
            {
                this.WriteFunctionSetForBindingOutput(binding, builder);
            }
        }

        /// <summary>
        /// Writes every function set of a message, tagged "a" on the stored objects, each followed
        /// by "c;x;&lt;n&gt;". n is incremented after it is appended, so the first set gets 0;
        /// there is no mFnc filter.
        /// </summary>
        public void WriteFunctionSet(TTMessage source, StringBuilder builder)
        {
            int messageIndex = 0;
            foreach (TTFncSet functionSet in source.GetAllFunctionSets())
            {
                functionSet.NbtType = "a";
                this.WriteFunctionSet(functionSet, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("x");
                builder.Append(";");
                builder.Append(messageIndex++);
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Same shape as the message writer, but the stored sets are tagged "O"; the dispatch still
        /// goes by each set's own mFnc.
        /// </summary>
        public void WriteFunctionSet(TTAlarm source, StringBuilder builder)
        {
            int messageIndex = 0;
            foreach (TTFncSet functionSet in source.GetAllFunctionSets())
            {
                functionSet.NbtType = "O";
                this.WriteFunctionSet(functionSet, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("x");
                builder.Append(";");
                builder.Append(messageIndex++);
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Same output shape as the alarm writer: stored sets tagged "O", each followed by
        /// "c;x;&lt;n&gt;" counting from 0.
        /// </summary>
        public void WriteFunctionSet(TTEmail source, StringBuilder builder)
        {
            int messageIndex = 0;
            foreach (TTFncSet functionSet in source.GetAllFunctionSets())
            {
                functionSet.NbtType = "O";
                this.WriteFunctionSet(functionSet, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("x");
                builder.Append(";");
                builder.Append(messageIndex++);
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Writes a transparent function's output as "a", its opposite as "o" when non-zero, its
        /// binding as a "-;b" line when non-zero, and last an input-action line ending in 2.
        /// </summary>
        public void WriteFunctionSet(TTTransFnc source, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // The tag is set on the stored output before Clone is called. The opposite comes from
            // the object Clone returns, while the binding further down is derived from the stored
            // output.
            source.mOutput.NbtType = "a";
            TTFncSet setting = source.mOutput.Clone();
            TTFncSet opposit = setting.GetOpposite(getTragetFunction);
            this.WriteFunctionSet(setting, builder, InputSource.Generictype);
            if (opposit.mFnc != 0)
            {
                opposit.NbtType = "o";
                this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
            }

            TTFncSet functionRelationShip = source.mOutput.GetOutputBinding(source, getTragetFunction);
            functionRelationShip.NbtType = "b";
            if (functionRelationShip.mFnc != 0)
            {
                this.WriteFunctionSetForBindingOutput(functionRelationShip, builder);
            }

            this.WriteInputAction(source, builder);
        }

        /// <summary>
        /// Writes a local mood: every non-zero output slot as an "a" record with "c;i;&lt;slot&gt;"
        /// (plus ";&lt;delay&gt;" when isTimed), opposites when Toggle is set, the dimmable
        /// outputs, and then the output bindings. Bindings go out either as one combined "z" record
        /// with a shared configuration line, or as one "-;b" line each; a TimedLocalMood stops
        /// before any bindings.
        /// </summary>
        public void WriteFunctionSet(TTLocalMood localMood, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction, bool isTimed = false)
        {
            int functionCounter = 0;
            // Maps each output to its slot number, empty slots included, for the combined binding
            // record below. If two entries are equal as dictionary keys, the later slot number
            // overwrites the earlier.
            Dictionary<TTFncSet, int> outputindices = new Dictionary<TTFncSet, int>();
            foreach (TTFncSet functionSet in localMood.mOutput)
            {
                outputindices[functionSet] = functionCounter;
                // An empty slot still advances the counter, so slot numbers match positions in
                // mOutput: outputs in slots 0 and 2 with slot 1 empty write "c;i;0" and "c;i;2".
                if (functionSet.mFnc == 0)
                {
                    functionCounter++;
                    continue;
                }

                TTFncSet setting = functionSet.Clone();
                setting.NbtType = "a";
                TTFncSet opposit = setting.GetOpposite(getTragetFunction);
                this.WriteFunctionSet(setting, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("i");
                builder.Append(";");
                builder.Append(functionCounter);
                if (isTimed)
                {
                    // mDelay is indexed by slot, so it needs an entry for every slot up to the
                    // last non-zero output; slot 2 with a delay of 5 gives "c;i;2;5".
                    int delay = localMood.mDelay[functionCounter];
                    builder.Append(";");
                    builder.Append(delay);
                }

                builder.AppendLine();
                // The opposite is written only when Toggle is set, with the slot number but never
                // a delay.
                if (localMood.Toggle && opposit.mFnc != 0)
                {
                    this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("i");
                    builder.Append(";");
                    builder.Append(functionCounter);
                    builder.AppendLine();
                }

                functionCounter++;
            }

            // Dimmable outputs are written as stored, with no Clone, tag change, mFnc test or
            // index line.
            if (localMood.Dimmable)
            {
                foreach (TTFncSet dimmerFunctionSet in localMood.DimmableOutput)
                {
                    this.WriteFunctionSet(dimmerFunctionSet, builder, InputSource.Generictype);
                }
            }

            // Fnc is compared with the TimedLocalMood code, so a timed local mood writes no
            // binding lines at all.
            if (localMood.Fnc == (byte)Functions.TimedLocalMood)
            {
                return;
            }

            functionCounter = 0;
            // The combined form needs more than one non-zero output and more than one non-zero
            // binding among them; if either count is one or less, control falls through to the
            // per-binding loop at the end.
            if (localMood.mOutput.Where(x => x.mFnc != 0).Count() > 1)
            {
                if (localMood.mOutput.Where(x => x.mFnc != 0).Select(x => x.GetOutputBinding(localMood, getTragetFunction)).Where(x => x.mFnc != 0).Count() > 1)
                {
                    // Combined record: "-;z;", then for each binding its fields from
                    // AppendFunctionSetForBindingOutput and ";<slot>;|;". Two bindings A in slot 0
                    // and B in slot 2 give "-;z;A;0;|;B;2;2" once the tail is trimmed and the
                    // count appended.
                    builder.Append("-");
                    builder.Append(";");
                    builder.Append("z");
                    builder.Append(";");
                    // Collects the extra configuration entries of all bindings after a "c;z;"
                    // prefix, separated by ";|;", to form the line that follows the combined
                    // record.
                    StringBuilder multipleAdress = new StringBuilder();
                    multipleAdress.Append("c");
                    multipleAdress.Append(";");
                    multipleAdress.Append("z");
                    multipleAdress.Append(";");
                    foreach (TTFncSet functionSet in localMood.mOutput)
                    {
                        if (functionSet.mFnc != 0)
                        {
                            TTFncSet bindingOutput = functionSet.GetOutputBinding(localMood, getTragetFunction);
                            if (bindingOutput.mFnc != 0)
                            {
                                this.AppendFunctionSetForBindingOutput(bindingOutput, builder, multipleAdress);
                                // AppendFunctionSetForBindingOutput ends each configuration entry
                                // with a line break; only the last one is removed here, so a
                                // binding with two entries keeps the break between them.
                                if (multipleAdress.ToString().EndsWith(Environment.NewLine))
                                {
                                    multipleAdress.Remove(multipleAdress.Length - Environment.NewLine.Length, Environment.NewLine.Length);
                                }

                                multipleAdress.Append(";");
                                multipleAdress.Append("|");
                                multipleAdress.Append(";");
                                builder.Append(";");
                                builder.Append(outputindices[functionSet]);
                                builder.Append(";");
                                builder.Append("|");
                                builder.Append(";");
                                // functionCounter was reset to 0 above and now counts the bindings
                                // packed into the combined record.
                                functionCounter++;
                            }
                        }
                    }

                    // Removes the final "|;", leaving the ";" after the last slot number so the
                    // binding count becomes the last field.
                    builder.Remove(builder.Length - 2, 2);
                    builder.Append(functionCounter);
                    // Drops the four-character "c;z;" prefix and every ";" and "|". If nothing is
                    // left, no binding produced configuration data: two bindings without extras
                    // leave ";|;;|;", which strips to an empty string.
                    var main = multipleAdress.ToString().Substring(4).Replace(";", string.Empty).Replace("|", string.Empty);
                    var test = !string.IsNullOrEmpty(main);
                    builder.AppendLine();
                    // In that case the combined record already has its line end and the
                    // configuration line is left out.
                    if (!test)
                    {
                        return;
                    }

                    // The configuration line also ends with the binding count, right after the
                    // last "|;" separator.
                    multipleAdress.Append(functionCounter);
                    builder.Append(multipleAdress.ToString());
                    builder.AppendLine();
                    return;
                }
            }

            // Per-binding form: each non-zero output whose binding has a non-zero mFnc gets its
            // own "-;b" line, with no slot number.
            foreach (TTFncSet functionSet in localMood.mOutput)
            {
                if (functionSet.mFnc != 0)
                {
                    TTFncSet bindingOutput = functionSet.GetOutputBinding(localMood, getTragetFunction);
                    if (bindingOutput.mFnc != 0)
                    {
                        this.WriteFunctionSetForBindingOutput(bindingOutput, builder);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a stepped local mood. Slots are numbered from 1, so the first slot writes
        /// "c;i;1", and empty slots still advance the number. When all opposites match, one shared
        /// opposite is written at the end with "c;i;0" instead of one after each output.
        /// </summary>
        public void WriteFunctionSet(TTLocalMood localMood, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction, bool isTimed, bool isStep)
        {
            int functionCounter = 1;
            // Opposites of the non-zero outputs, each derived from the result of Clone, in slot
            // order.
            List<TTFncSet> opposits = localMood.mOutput.Where(x => x.mFnc != 0).Select(x => x.Clone()).Select(x => x.GetOpposite(getTragetFunction)).ToList();
            // same holds when every opposite matches the first in source address, Act and Lvl, and
            // has either null Data or Data equal element by element to the first one's. With no
            // non-zero outputs the list is empty and All returns true, which the Count test
            // further down guards.
            bool same = opposits.All(x => x.GetSourceAdres().Equals(opposits.Select(b => b.GetSourceAdres()).FirstOrDefault()) && x.Act == opposits.Select(c => c.Act).FirstOrDefault() && x.Lvl == opposits.Select(i => i.Lvl).FirstOrDefault() && (x.Data == null || x.Data.SequenceEqual(opposits.Select(j => j.Data).FirstOrDefault())));
            foreach (TTFncSet functionSet in localMood.mOutput)
            {
                if (functionSet.mFnc == 0)
                {
                    functionCounter++;
                    continue;
                }

                TTFncSet setting = functionSet.Clone();
                setting.NbtType = "a";
                TTFncSet opposit = setting.GetOpposite(getTragetFunction);
                this.WriteFunctionSet(setting, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("i");
                builder.Append(";");
                builder.Append(functionCounter);
                builder.AppendLine();
                // A per-output opposite is written only when the opposites differ from each other.
                if (!same && opposit.mFnc != 0)
                {
                    this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("i");
                    builder.Append(";");
                    builder.Append(functionCounter);
                    builder.AppendLine();
                }

                // The binding comes from the stored output rather than from setting, and is
                // written as a "-;b" line followed by "c;i;<slot>".
                TTFncSet binding = functionSet.GetOutputBinding(localMood, getTragetFunction);
                if (binding.mFnc != 0)
                {
                    this.WriteFunctionSetForBindingOutput(binding, builder);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("i");
                    builder.Append(";");
                    builder.Append(functionCounter);
                    builder.AppendLine();
                }

                functionCounter++;
            }

            // The shared opposite is the first in the list, tagged "o" and marked with slot 0, a
            // number no output uses because output slots start at 1.
            if (same && opposits.Count > 0)
            {
                TTFncSet opposit = opposits.First();
                if (opposit.mFnc != 0)
                {
                    opposit.NbtType = "o";
                    this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("i");
                    builder.Append(";");
                    builder.Append("0");
                    builder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Writes a fan function's light output and fan output, each only when its mFnc is
        /// non-zero. Light records use the tags "al", "ol" and "bl" and fan records "am", "om" and
        /// "bm" for action, opposite and binding; no index lines follow.
        /// </summary>
        public void WriteFunctionSet(TTFanFnc fanFnc, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            if (fanFnc.mOutplight.mFnc != 0)
            {
                TTFncSet setting = fanFnc.mOutplight.Clone();
                setting.NbtType = "al";
                this.WriteFunctionSet(setting, builder, InputSource.Generictype);
                // Opposite and binding are derived from the stored output, not from the object
                // Clone returned.
                TTFncSet opposite = fanFnc.mOutplight.GetOpposite(getTragetFunction);
                opposite.NbtType = "ol";
                if (opposite.mFnc != 0)
                {
                    this.WriteFunctionSet(opposite, builder, InputSource.Generictype);
                }

                TTFncSet binding = fanFnc.mOutplight.GetOutputBinding(fanFnc, getTragetFunction);
                binding.NbtType = "bl";
                if (binding.mFnc != 0)
                {
                    this.WriteFunctionSet(binding, builder, InputSource.Generictype);
                }
            }

            if (fanFnc.mOutpfan.mFnc != 0)
            {
                TTFncSet setting = fanFnc.mOutpfan.Clone();
                setting.NbtType = "am";
                this.WriteFunctionSet(setting, builder, InputSource.Generictype);
                TTFncSet opposite = fanFnc.mOutpfan.GetOpposite(getTragetFunction);
                opposite.NbtType = "om";
                if (opposite.mFnc != 0)
                {
                    this.WriteFunctionSet(opposite, builder, InputSource.Generictype);
                }

                TTFncSet binding = fanFnc.mOutpfan.GetOutputBinding(fanFnc, getTragetFunction);
                binding.NbtType = "bm";
                if (binding.mFnc != 0)
                {
                    this.WriteFunctionSet(binding, builder, InputSource.Generictype);
                }
            }
        }

        /// <summary>
        /// Writes a shared output's action ("a") with no mFnc test, then its opposite ("o") and
        /// binding ("b") when non-zero, all through the general dispatcher; opposite and binding
        /// come from the stored Output.
        /// </summary>
        public void WriteFunctionSet(TTSharedOutput sharedOutput, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            TTFncSet setting = sharedOutput.Output.Clone();
            setting.NbtType = "a";
            this.WriteFunctionSet(setting, builder, InputSource.Generictype);
            TTFncSet opposite = sharedOutput.Output.GetOpposite(getTragetFunction);
            opposite.NbtType = "o";
            if (opposite.mFnc != 0)
            {
                this.WriteFunctionSet(opposite, builder, InputSource.Generictype);
            }

            TTFncSet binding = sharedOutput.Output.GetOutputBinding(sharedOutput, getTragetFunction);
            binding.NbtType = "b";
            if (binding.mFnc != 0)
            {
                this.WriteFunctionSet(binding, builder, InputSource.Generictype);
            }
        }

        /// <summary>
        /// Writes a general mood: its relay, dimmer, motor level, tunable white, RGB and partial
        /// mood sets in that order, then its external functions, then the output bindings either as
        /// one combined "z" record or as separate "-;b" lines.
        /// </summary>
        public void WriteFunctionSet(TTGeneralMood generalMood, StringBuilder stringBuilder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // These sets are written with the NbtType they already have and with no mFnc filter,
            // so a set with an unknown function code makes the dispatcher throw
            // NotImplementedException.
            foreach (TTFncSet relayRelationship in generalMood.RelayFunctionSets)
            {
                this.WriteFunctionSet(relayRelationship, stringBuilder, InputSource.Generictype);
            }

            foreach (TTFncSet dimmerRelationship in generalMood.DimmerFunctionSets)
            {
                this.WriteFunctionSet(dimmerRelationship, stringBuilder, InputSource.Generictype);
            }

            foreach (TTFncSet motorLevelRelationShip in generalMood.MotorLevelFunctionSets)
            {
                this.WriteFunctionSet(motorLevelRelationShip, stringBuilder, InputSource.Generictype);
            }

            foreach (TTFncSet tunableWhiteRelationShip in generalMood.TunableWhiteFunctionSets)
            {
                this.WriteFunctionSet(tunableWhiteRelationShip, stringBuilder, InputSource.Generictype);
            }

            foreach (TTFncSet rgbFunctionSet in generalMood.RgbFunctionSets)
            {
                this.WriteFunctionSet(rgbFunctionSet, stringBuilder, InputSource.Generictype);
            }

            foreach (TTFncSet partialGeneralMood in generalMood.PartialGeneralMoods)
            {
                this.WriteFunctionSet(partialGeneralMood, stringBuilder, InputSource.Generictype);
            }

            // External functions with a non-zero mFnc are tagged "e" on the stored object and
            // followed by "o;i;<key>", a line that starts with "o" rather than "c".
            foreach (KeyValuePair<int, TTFncSet> extFunction in generalMood.Extfncs)
            {
                if (extFunction.Value.mFnc != 0)
                {
                    extFunction.Value.NbtType = "e";
                    this.WriteFunctionSet(extFunction.Value, stringBuilder, InputSource.Generictype);
                    stringBuilder.Append("o");
                    stringBuilder.Append(";");
                    stringBuilder.Append("i");
                    stringBuilder.Append(";");
                    stringBuilder.Append(extFunction.Key);
                    stringBuilder.AppendLine();
                }
            }

            int bindingCounter = 0;
            // Union drops sets that compare equal, so a partial mood also returned by
            // GetAllFunctionSets yields a single binding.
            List<TTFncSet> bindings = generalMood.GetAllFunctionSets().Union(generalMood.PartialGeneralMoods).Where(x => x.mFnc != 0).ToList();
            // Unlike the local mood, the combined form here needs more than one non-zero set and
            // at least one non-zero binding, not more than one binding.
            if (bindings.Where(x => x.mFnc != 0).Count() > 1 && bindings.Any(x => x.GetOutputBinding(generalMood, getTragetFunction).mFnc != 0))
            {
                // Per binding the record gets its fields and ";|;", with no slot number; two
                // bindings A and B give "-;z;A;|;B;2" after trimming and appending the count.
                stringBuilder.Append("-");
                stringBuilder.Append(";");
                stringBuilder.Append("z");
                stringBuilder.Append(";");
                StringBuilder multipleAdress = new StringBuilder();
                multipleAdress.Append("c");
                multipleAdress.Append(";");
                multipleAdress.Append("z");
                multipleAdress.Append(";");
                foreach (TTFncSet functionSet in bindings)
                {
                    if (functionSet.mFnc != 0)
                    {
                        TTFncSet bindingOutput = functionSet.GetOutputBinding(generalMood, getTragetFunction);
                        if (bindingOutput.mFnc != 0)
                        {
                            this.AppendFunctionSetForBindingOutput(bindingOutput, stringBuilder, multipleAdress);
                            if (multipleAdress.ToString().EndsWith(Environment.NewLine))
                            {
                                multipleAdress.Remove(multipleAdress.Length - Environment.NewLine.Length, Environment.NewLine.Length);
                            }

                            multipleAdress.Append(";");
                            multipleAdress.Append("|");
                            multipleAdress.Append(";");
                            stringBuilder.Append(";");
                            stringBuilder.Append("|");
                            stringBuilder.Append(";");
                            bindingCounter++;
                        }
                    }
                }

                // Trims the last "|;" so the count follows the final binding's fields and its
                // separator.
                stringBuilder.Remove(stringBuilder.Length - 2, 2);
                stringBuilder.Append(bindingCounter);
                // Same emptiness test as for local moods: the configuration line is written only
                // when some binding produced "d", "c", "ls" or "la" data.
                var main = multipleAdress.ToString().Substring(4).Replace(";", string.Empty).Replace("|", string.Empty);
                var test = !string.IsNullOrEmpty(main);
                stringBuilder.AppendLine();
                if (!test)
                {
                    return;
                }

                multipleAdress.Append(bindingCounter);
                stringBuilder.Append(multipleAdress.ToString());
                stringBuilder.AppendLine();
            }
            else
            {
                // Separate form: each non-zero binding is tagged "b" and written as its own line,
                // with any "c" lines it needs.
                foreach (TTFncSet functionSet in bindings)
                {
                    if (functionSet.mFnc != 0)
                    {
                        TTFncSet bindingOutput = functionSet.GetOutputBinding(generalMood, getTragetFunction);
                        bindingOutput.NbtType = "b";
                        if (bindingOutput.mFnc != 0)
                        {
                            this.WriteFunctionSetForBindingOutput(bindingOutput, stringBuilder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a fan coil as one "-;O" line: speed 1's mFnc, Centrale and Load, then
        /// VentilationControlType as int, then mFnc, Centrale and Load for speeds 2 to 5, eighteen
        /// fields in all. FunctionSetList must hold entries at 1 to 5, and none is tested for a
        /// zero function.
        /// </summary>
        public void WriteFunctionSet(TTFanCoil fancoil, StringBuilder builder)
        {
            TTFncSet speed1 = fancoil.FunctionSetList[1];
            TTFncSet speed2 = fancoil.FunctionSetList[2];
            TTFncSet speed3 = fancoil.FunctionSetList[3];
            TTFncSet speed4 = fancoil.FunctionSetList[4];
            TTFncSet speed5 = fancoil.FunctionSetList[5];
            builder.Append("-");
            builder.Append(";");
            builder.Append('O');
            builder.Append(";");
            builder.Append(speed1.mFnc);
            builder.Append(";");
            builder.Append(speed1.Centrale);
            builder.Append(";");
            builder.Append(speed1.Load);
            builder.Append(";");
            builder.Append((int)fancoil.VentilationControlType);
            builder.Append(";");
            builder.Append(speed2.mFnc);
            builder.Append(";");
            builder.Append(speed2.Centrale);
            builder.Append(";");
            builder.Append(speed2.Load);
            builder.Append(";");
            builder.Append(speed3.mFnc);
            builder.Append(";");
            builder.Append(speed3.Centrale);
            builder.Append(";");
            builder.Append(speed3.Load);
            builder.Append(";");
            builder.Append(speed4.mFnc);
            builder.Append(";");
            builder.Append(speed4.Centrale);
            builder.Append(";");
            builder.Append(speed4.Load);
            builder.Append(";");
            builder.Append(speed5.mFnc);
            builder.Append(";");
            builder.Append(speed5.Centrale);
            builder.Append(";");
            builder.Append(speed5.Load);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the conditions of a motor: both limit switches and the sun input when they have a
        /// device, the wind input when its mFnc is positive. Each is a condition line with its own
        /// tag, set on the motor's stored object, followed by a "c;t;..." line of parameters.
        /// </summary>
        public void WriteFunctionSet(TTMotorBase source, StringBuilder builder)
        {
            if (source.LimitSwitchZero.HasDevice())
            {
                // Limit switches are tagged "d" and "u", and their parameter line holds only Opt.
                source.LimitSwitchZero.NbtType = "d";
                this.WriteFunctionSetForCondition(source.LimitSwitchZero, builder);
                builder.Append("c");
                builder.Append(";");
                builder.Append("t");
                builder.Append(";");
                builder.Append(source.LimitSwitchZero.Opt);
                builder.AppendLine();
            }

            if (source.LimitSwitchHundred.HasDevice())
            {
                source.LimitSwitchHundred.NbtType = "u";
                this.WriteFunctionSetForCondition(source.LimitSwitchHundred, builder);
                builder.Append("c");
                builder.Append(";");
                builder.Append("t");
                builder.Append(";");
                builder.Append(source.LimitSwitchHundred.Opt);
                builder.AppendLine();
            }

            if (source.FunctionSetSun.HasDevice())
            {
                // The sun parameter line holds PositionSun, mPositionUp, ActionDelay and
                // MinimumHoldTimeSun; AppendLine with the last value ends the line.
                source.FunctionSetSun.NbtType = "s";
                this.WriteFunctionSetForCondition(source.FunctionSetSun, builder);
                builder.Append("c");
                builder.Append(";");
                builder.Append("t");
                builder.Append(";");
                builder.Append(source.PositionSun);
                builder.Append(";");
                builder.Append(source.mPositionUp);
                builder.Append(";");
                builder.Append(source.ActionDelay);
                builder.Append(";");
                builder.AppendLine(source.MinimumHoldTimeSun.ToString());
            }

            // The wind input is tested on mFnc rather than HasDevice; its parameter line holds
            // PositionWind and MinimumHoldTimeWind.
            if (source.FunctionSetWind.mFnc > 0)
            {
                source.FunctionSetWind.NbtType = "w";
                this.WriteFunctionSetForCondition(source.FunctionSetWind, builder);
                builder.Append("c");
                builder.Append(";");
                builder.Append("t");
                builder.Append(";");
                builder.Append(source.PositionWind);
                builder.Append(";");
                builder.AppendLine(source.MinimumHoldTimeWind.ToString());
            }
        }

        /// <summary>
        /// Writes the four presses of a button when their mFnc is positive, keeping their stored
        /// tags. The InputSource passed decides whether a writer adds a "-;s" snapshot record: most
        /// do so only for InputSource.Bistable, the motion and CLC writers also for Digital.
        /// </summary>
        public void WriteFunctionSet(TTButton source, StringBuilder builder)
        {
            if (source.Kort.mFnc > 0)
            {
                this.WriteFunctionSet(source.Kort, builder, source.IsBistable ? InputSource.Bistable : InputSource.Monostable);
            }

            if (source.Lang.mFnc > 0)
            {
                // A bistable button's long press gets BistableLong and so no snapshot record; a
                // monostable button's long press gets Bistable, so an On, Off or OnOff action on,
                // say, a dimmer is followed by a snapshot record.
                this.WriteFunctionSet(source.Lang, builder, source.IsBistable ? InputSource.BistableLong : InputSource.Bistable);
            }

            if (source.ExtraShort.mFnc > 0)
            {
                this.WriteFunctionSet(source.ExtraShort, builder, source.IsBistable ? InputSource.Bistable : InputSource.Monostable);
            }

            if (source.ExtraLong.mFnc > 0)
            {
                this.WriteFunctionSet(source.ExtraLong, builder, source.IsBistable ? InputSource.Bistable : InputSource.Monostable);
            }
        }

        /// <summary>
        /// Writes an access control: its long-press set, then for each access item its condition
        /// and group function, each followed by
        /// "c;u;&lt;mFnc&gt;;&lt;CentralUnit&gt;;&lt;mNr&gt;;&lt;IsGlobalRule&gt;", then each user
        /// function item tagged "au" with the same line minus the global flag.
        /// </summary>
        public void WriteFunctionSet(TTAccessControl source, StringBuilder builder)
        {
            if (source.Lang.mFnc > 0)
            {
                this.WriteFunctionSet(source.Lang, builder, InputSource.Generictype);
            }

            foreach (TTAccessControl.AccessItem item in source.AccessItems)
            {
                // Tags are set on the stored objects before the device test, so items without a
                // device are retagged too.
                item.Condition.NbtType = "c";
                if (item.Condition.HasDevice())
                {
                    this.WriteFunctionSetForCondition(item.Condition, builder);

                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("u");
                    builder.Append(";");
                    builder.Append(item.UserOrGroupId.mFnc);
                    builder.Append(";");
                    builder.Append(item.UserOrGroupId.CentralUnit);
                    builder.Append(";");
                    builder.Append(item.UserOrGroupId.mNr);
                    builder.Append(";");
                    // Append with a bool writes the boolean's text, "True" or "False".
                    builder.Append(item.IsGlobalRule);
                    builder.AppendLine();
                }

                item.GroupFunction.NbtType = "a";
                if (item.GroupFunction.HasDevice())
                {
                    this.WriteFunctionSet(item.GroupFunction, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("u");
                    builder.Append(";");
                    builder.Append(item.UserOrGroupId.mFnc);
                    builder.Append(";");
                    builder.Append(item.UserOrGroupId.CentralUnit);
                    builder.Append(";");
                    builder.Append(item.UserOrGroupId.mNr);
                    builder.Append(";");
                    builder.Append(item.IsGlobalRule);
                    builder.AppendLine();
                }
            }

            foreach (TTAccessControl.UserFunctionItem item in source.UserFunctionItems)
            {
                if (item.Function.HasDevice())
                {
                    item.Function.NbtType = "au";
                    this.WriteFunctionSet(item.Function, builder, InputSource.Generictype);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("u");
                    builder.Append(";");
                    builder.Append(item.UserId.mFnc);
                    builder.Append(";");
                    builder.Append(item.UserId.CentralUnit);
                    builder.Append(";");
                    builder.Append(item.UserId.mNr);
                    builder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Writes a button that may be a digital input. Without that flag it defers to the plain
        /// overload; with it, the same four presses are written and, for a MotionDetectorButton,
        /// each motion detector set with InputSource.Digital, which for sets handled by the motion
        /// or CLC writer allows their snapshot record on OnOff.
        /// </summary>
        public void WriteFunctionSet(TTButton source, StringBuilder builder, bool isDigitalInput)
        {
            if (!isDigitalInput)
            {
                this.WriteFunctionSet(source, builder);
                return;
            }

            if (source.Kort.mFnc > 0)
            {
                this.WriteFunctionSet(source.Kort, builder, source.IsBistable ? InputSource.Bistable : InputSource.Monostable);
            }

            if (source.Lang.mFnc > 0)
            {
                this.WriteFunctionSet(source.Lang, builder, source.IsBistable ? InputSource.BistableLong : InputSource.Bistable);
            }

            if (source.ExtraShort.mFnc > 0)
            {
                this.WriteFunctionSet(source.ExtraShort, builder, source.IsBistable ? InputSource.Bistable : InputSource.Monostable);
            }

            if (source.ExtraLong.mFnc > 0)
            {
                this.WriteFunctionSet(source.ExtraLong, builder, source.IsBistable ? InputSource.Bistable : InputSource.Monostable);
            }

            MotionDetectorButton detector = source as MotionDetectorButton;
            if (detector != null)
            {
                foreach (TTFncSet motion in detector.MotionDetectors)
                {
                    this.WriteFunctionSet(motion, builder, InputSource.Digital);
                }
            }
        }

        /// <summary>
        /// Writes a CLC function: its light sensor as a condition tagged "l" with a fixed "c;t;120"
        /// line, each non-zero light area with "c;cr;&lt;Data[0]&gt;;&lt;Data[1]&gt;", and last an
        /// input-action line ending in 1. Tags are set on stored objects, and the areas keep their
        /// own tags.
        /// </summary>
        public void WriteFunctionSet(TTCLCFunction clcFuntion, StringBuilder builder)
        {
            clcFuntion.LightSensor.NbtType = "l";
            this.WriteFunctionSetForCondition(clcFuntion.LightSensor, builder);
            builder.Append("c");
            builder.Append(";");
            builder.Append("t");
            builder.Append(";");
            builder.Append("120");
            builder.AppendLine();
            if (clcFuntion.LightSourceArea1.mFnc != 0)
            {
                this.WriteFunctionSet(clcFuntion.LightSourceArea1, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("cr");
                builder.Append(";");
                // Each written area needs Data with at least two elements.
                builder.Append(clcFuntion.LightSourceArea1.Data[0]);
                builder.Append(";");
                builder.Append(clcFuntion.LightSourceArea1.Data[1]);
                builder.AppendLine();
            }

            if (clcFuntion.LightSourceArea2.mFnc != 0)
            {
                this.WriteFunctionSet(clcFuntion.LightSourceArea2, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("cr");
                builder.Append(";");
                builder.Append(clcFuntion.LightSourceArea2.Data[0]);
                builder.Append(";");
                builder.Append(clcFuntion.LightSourceArea2.Data[1]);
                builder.AppendLine();
            }

            if (clcFuntion.LightSourceArea3.mFnc != 0)
            {
                this.WriteFunctionSet(clcFuntion.LightSourceArea3, builder, InputSource.Generictype);
                builder.Append("c");
                builder.Append(";");
                builder.Append("cr");
                builder.Append(";");
                builder.Append(clcFuntion.LightSourceArea3.Data[0]);
                builder.Append(";");
                builder.Append(clcFuntion.LightSourceArea3.Data[1]);
                builder.AppendLine();
            }

            this.WriteInputAction(clcFuntion, builder);
        }

        /// <summary>
        /// Writes the two sensors of a CP connector as condition lines tagged "r" and "t", with no
        /// device test and with the tags set on the stored objects.
        /// </summary>
        public void WriteFunctionSet(TTCPConnector cpFuntion, StringBuilder builder)
        {
            cpFuntion.RealTimeSensor.NbtType = "r";
            this.WriteFunctionSetForCondition(cpFuntion.RealTimeSensor, builder);
            cpFuntion.TotalSensor.NbtType = "t";
            this.WriteFunctionSetForCondition(cpFuntion.TotalSensor, builder);
        }

        /// <summary>
        /// Writes the solar panel's two production sensors as condition lines tagged "r" and "t",
        /// in the same way as the CP connector.
        /// </summary>
        public void WriteFunctionSet(TTSolarPanelDevice solarPanelDevice, StringBuilder builder)
        {
            solarPanelDevice.RealTimeProduceSensor.NbtType = "r";
            this.WriteFunctionSetForCondition(solarPanelDevice.RealTimeProduceSensor, builder);
            solarPanelDevice.TotalProduceSensor.NbtType = "t";
            this.WriteFunctionSetForCondition(solarPanelDevice.TotalProduceSensor, builder);
        }

        /// <summary>
        /// Writes four condition lines for a smart battery, charging ("rc", "tc") before
        /// discharging ("rd", "td"), with no device test.
        /// </summary>
        public void WriteFunctionSet(TTSmartBatteryDevice smartBatteryDevice, StringBuilder builder)
        {
            smartBatteryDevice.RealTimeChargingSensor.NbtType = "rc";
            this.WriteFunctionSetForCondition(smartBatteryDevice.RealTimeChargingSensor, builder);
            smartBatteryDevice.TotalChargeSensor.NbtType = "tc";
            this.WriteFunctionSetForCondition(smartBatteryDevice.TotalChargeSensor, builder);

            smartBatteryDevice.RealTimeDischargeSensor.NbtType = "rd";
            this.WriteFunctionSetForCondition(smartBatteryDevice.RealTimeDischargeSensor, builder);
            smartBatteryDevice.TotalDischargeSensor.NbtType = "td";
            this.WriteFunctionSetForCondition(smartBatteryDevice.TotalDischargeSensor, builder);
        }

        /// <summary>
        /// Writes a motion detector: its output and opposite when the output has a device, its
        /// light and extra conditions, its output binding, and last an input-action line ending in
        /// 1. When both conditions exist they share one "-;z" line; otherwise each is written on
        /// its own.
        /// </summary>
        public void WriteFunctionSet(TTMotionDetector motionDetector, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            TTFncSet output = motionDetector.Output.Clone();
            output.NbtType = "a";
            // Without a device neither output nor opposite is written, but the binding further
            // down is still derived from this tagged object.
            if (output.HasDevice())
            {
                TTFncSet opposite = output.GetOpposite(getTragetFunction);
                this.WriteFunctionSet(output, builder, InputSource.Generictype);
                if (opposite.mFnc != 0)
                {
                    opposite.NbtType = "o";
                    this.WriteFunctionSet(opposite, builder, InputSource.Generictype);
                }
            }

            // Combined form: "-;z;" with the extra condition's fields, ";" and the light
            // condition's fields, then "c;t;120", and an "o;ls" line listing the light condition's
            // opposite addresses when there are any.
            if (motionDetector.HasLightCondition() && motionDetector.HasExtraCondition())
            {
                builder.Append("-");
                builder.Append(";");
                builder.Append("z");
                builder.Append(";");
                // AppendFunctionSetCondition writes no tag and no line end, which lets both
                // conditions share this single line.
                this.AppendFunctionSetCondition(motionDetector.ExtraCondition, builder);
                builder.Append(";");
                this.AppendFunctionSetCondition(motionDetector.LightCondition, builder);
                builder.AppendLine();
                builder.Append("c");
                builder.Append(";");
                builder.Append("t");
                builder.Append(";");
                builder.Append("120");
                builder.AppendLine();

                // Here the opposite addresses are written as stored, without the device lookup
                // used when the light condition stands alone.
                List<TTAdres> opposites = motionDetector.LightCondition.GetOppositeAddresList();
                if (opposites.Count > 0)
                {
                    builder.Append("o");
                    builder.Append(";");
                    builder.Append("ls");
                    foreach (TTAdres opposite in opposites)
                    {
                        builder.Append(";");
                        builder.Append(opposite.CentralUnit);
                        builder.Append(";");
                        builder.Append(opposite.mFnc);
                        builder.Append(";");
                        builder.Append(opposite.mNr);
                    }

                    builder.AppendLine();
                }
            }
            else
            {
                // Light condition alone: tagged "l" on the stored object, followed by the same
                // fixed "c;t;120" line.
                if (motionDetector.HasLightCondition())
                {
                    motionDetector.LightCondition.NbtType = "l";
                    this.WriteFunctionSetForCondition(motionDetector.LightCondition, builder);
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("t");
                    builder.Append(";");
                    builder.Append("120");
                    builder.AppendLine();

                    // Each distinct opposite address, as TTAdres equality decides, is resolved
                    // through getTragetFunction; unresolved ones and devices that are not light
                    // sensors are dropped, and each remaining sensor's own Address is written.
                    var oppositeLightconditions = motionDetector.LightCondition.GetOppositeAddresList().Distinct().Select(x => getTragetFunction.Invoke(new TTFncSet(new TTAdres(x.CentralUnit, x.mFnc, x.mNr)))).Where(x => x != null).OfType<TTSensor>().Where(x => x.IsLightSensor()).ToList();
                    if (oppositeLightconditions.Count > 0)
                    {
                        builder.Append("o");
                        builder.Append(";");
                        builder.Append("ls");
                        foreach (TTSensor opposite in oppositeLightconditions)
                        {
                            builder.Append(";");
                            builder.Append(opposite.Address.CentralUnit);
                            builder.Append(";");
                            builder.Append(opposite.Address.mFnc);
                            builder.Append(";");
                            builder.Append(opposite.Address.mNr);
                        }

                        builder.AppendLine();
                    }
                }

                // The extra condition is written only with a non-zero mFnc and a positive Load;
                // its "c" tag is set on the stored object.
                if (motionDetector.ExtraCondition.mFnc != 0 && motionDetector.ExtraCondition.Load > 0)
                {
                    motionDetector.ExtraCondition.NbtType = "c";
                    this.WriteFunctionSetForCondition(motionDetector.ExtraCondition, builder);
                }
            }

            // The binding is derived from the output even when that output was not written.
            TTFncSet binding = output.GetOutputBinding(motionDetector, getTragetFunction);
            binding.NbtType = "b";
            if (binding.mFnc != 0)
            {
                this.WriteFunctionSetForBindingOutput(binding, builder);
            }

            this.WriteInputAction(motionDetector, builder);
        }

        /// <summary>
        /// Tags the given set "a" on the caller's object and writes it through the general
        /// dispatcher.
        /// </summary>
        public void WriteFunctionSet(TTAstroClock astroClock, TTFncSet tTFuncSet, StringBuilder builder)
        {
            tTFuncSet.NbtType = "a";
            this.WriteFunctionSet(tTFuncSet, builder, InputSource.Generictype);
        }

        /// <summary>
        /// Writes a timed function's output as "a", its opposite as "o" when non-zero, and its
        /// binding as a "-;b" line when non-zero.
        /// </summary>
        public void WriteFunctionSet(TTTimedFnc timedFnc, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            TTFncSet setting = timedFnc.mOutput.Clone();
            setting.NbtType = "a";
            TTFncSet opposit = setting.GetOpposite(getTragetFunction);
            this.WriteFunctionSet(setting, builder, InputSource.Generictype);
            if (opposit.mFnc != 0)
            {
                opposit.NbtType = "o";
                this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
            }

            TTFncSet binding = setting.GetOutputBinding(timedFnc, getTragetFunction);
            binding.NbtType = "b";
            if (binding.mFnc != 0)
            {
                // The binding is derived again for the write; WriteFunctionSetForBindingOutput
                // writes a literal "b" and does not read NbtType.
                this.WriteFunctionSetForBindingOutput(setting.GetOutputBinding(timedFnc, getTragetFunction), builder);
            }
        }

        /// <summary>
        /// Writes every function set of a display with the tags they already carry and no filter,
        /// so an unknown function code throws.
        /// </summary>
        public void WriteFunctionSet(TTDisplay display, StringBuilder builder)
        {
            foreach (TTFncSet functionset in display.GetAllFunctionSets())
            {
                this.WriteFunctionSet(functionset, builder, InputSource.Generictype);
            }
        }

        /// <summary>
        /// Writes a sensor's preset output. When that output has a device and its source address is
        /// the sensor's own, one line joins the RGB output's and the buzzer output's fields;
        /// otherwise the preset output is written as "a" with its opposite, and its binding only
        /// when the opposite exists.
        /// </summary>
        public void WriteFunctionSet(TTSensor sensor, StringBuilder builder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            if (sensor.PresetOutput1.HasDevice() && sensor.PresetOutput1.GetSourceAdres().Equals(sensor.Address))
            {
                TTFncSet functionSet = sensor.RgbOutput;
                functionSet.NbtType = "a";
                TTFncSet buzzer = sensor.BuzzerOutput;
                // Line shape: "-;a;<rgb mFnc>;<Centrale>;<Load>;<buzzer mFnc>;<Centrale>;<Load>",
                // with no action or level fields.
                builder.Append("-");
                builder.Append(";");
                builder.Append(functionSet.NbtType);
                builder.Append(";");
                builder.Append(functionSet.mFnc);
                builder.Append(";");
                builder.Append(functionSet.Centrale);
                builder.Append(";");
                builder.Append(functionSet.Load);
                builder.Append(";");
                builder.Append(buzzer.mFnc);
                builder.Append(";");
                builder.Append(buzzer.Centrale);
                builder.Append(";");
                builder.Append(buzzer.Load);
                builder.AppendLine();
            }
            else
            {
                // No Clone here: the "a" tag lands on the sensor's own PresetOutput1.
                TTFncSet setting = sensor.PresetOutput1;
                setting.NbtType = "a";
                TTFncSet opposit = setting.GetOpposite(getTragetFunction);
                this.WriteFunctionSet(setting, builder, InputSource.Generictype);
                // Returning here also skips the binding, so a preset output without an opposite
                // writes a single record.
                if (opposit.mFnc == 0)
                {
                    return;
                }

                this.WriteFunctionSet(opposit, builder, InputSource.Generictype);
                TTFncSet binding = setting.GetOutputBinding(sensor, getTragetFunction);
                binding.NbtType = "b";
                if (binding.mFnc != 0)
                {
                    this.WriteFunctionSetForBindingOutput(binding, builder);
                }
            }
        }

        /// <summary>
        /// Central dispatcher: compares mFnc with Functions codes one by one, calls the first
        /// matching private writer and returns. Some codes share a writer: Dimmer and
        /// DimmerController, both tunable white codes, both RGB codes, Motor and MotorController.
        /// inputSource reaches only writers that take it; an unmatched code throws
        /// NotImplementedException naming the code, before anything is appended.
        /// </summary>
        public void WriteFunctionSet(TTFncSet relationShip, StringBuilder builder, InputSource inputSource = InputSource.Generictype)
        {
            if (relationShip.mFnc == (byte)Functions.Relay)
            {
                this.WriteFunctionSetForRelay(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.SharedOutput)
            {
                this.WriteFunctionSetForSharedOutput(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.FanExhaust)
            {
                this.WriteFunctionSetForFanExhaust(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.FanCeiling)
            {
                this.WriteFunctionSetForFanCeiling(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.CLC)
            {
                this.WriteFunctionSetForConstantLightingControl(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Dimmer)
            {
                this.WriteFunctionSetForDimmer(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Display)
            {
                this.WriteFunctionSetForDisplay(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.GuiTable)
            {
                this.WriteFunctionSetForGuiTable(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.PresetMenu)
            {
                this.WriteFunctionSetForPresetMenu(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.AlarmMenu)
            {
                this.WriteFunctionSetForAlarmMenu(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Sensor)
            {
                this.WriteFunctionSetForSensor(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Chart)
            {
                this.WriteFunctionSetForChart(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Flag)
            {
                this.WriteFunctionSetForFlag(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.TunableWhiteController)
            {
                this.WriteFunctionSetForTunableWhite(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.TunableWhite)
            {
                this.WriteFunctionSetForTunableWhite(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.RgbController)
            {
                this.WriteFunctionSetForRgb(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Rgb)
            {
                this.WriteFunctionSetForRgb(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Motion)
            {
                this.WriteFunctionSetForMotion(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.LocalMood)
            {
                this.WriteFunctionSetForLocalMood(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.StepLights)
            {
                this.WriteFunctionSetForStep(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.GeneralMood)
            {
                this.WriteFunctionSetForGeneralMood(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.TimedLocalMood)
            {
                this.WriteFunctionSetForTimedLocalMood(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.TransparentFunction)
            {
                this.WriteFunctionSetForTransparentFunction(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Timed)
            {
                this.WriteFunctionSetForTimed(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.TmMessage)
            {
                this.WriteFunctionSetForMessage(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Annunciator)
            {
                this.WriteFunctionSetForAlarm(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.SystemService)
            {
                this.WriteFunctionSetForService(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.EmailService)
            {
                this.WriteFunctionSetForEmail(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Processor)
            {
                this.WriteFunctionSetForProcess(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.IfThenElse)
            {
                this.WriteFunctionSetForIfThenElse(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.ClockTable)
            {
                this.WriteFunctionSetForClockTable(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Regime)
            {
                this.WriteFunctionSetForRegime(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.RegimeGroup)
            {
                this.WriteFunctionSetForRegimeGroup(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Motor)
            {
                this.WriteFunctionSetForMotor(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.MotorController)
            {
                this.WriteFunctionSetForMotor(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.DimmerController)
            {
                this.WriteFunctionSetForDimmer(relationShip, builder, inputSource);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Buzzer)
            {
                this.WriteFunctionSetForBuzzer(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.AudioZone)
            {
                this.WriteFunctionSetForAudioZone(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.PowerControl)
            {
                this.WriteFunctionSetForCPConnector(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.AccessControl)
            {
                this.WriteFunctionSetForAccessControl(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.SolarPanel)
            {
                this.WriteFunctionSetForSolarPanel(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.SmartBattery)
            {
                this.WriteFunctionSetForSmartBattery(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Ventilation)
            {
                this.WriteFunctionSetForVentilation(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.VentilationEngine)
            {
                this.WriteFunctionSetForVentilationEngine(relationShip, builder);
                return;
            }

            if (relationShip.mFnc == (byte)Functions.Source)
            {
                this.WriteFunctionSetForAudioSource(relationShip, builder);
                return;
            }

            throw new NotImplementedException("Unable to write fncset for function: " + relationShip.mFnc.ToString());
        }

        /// <summary>
        /// Writes the common record shape that most writers below share:
        /// "-;&lt;NbtType&gt;;&lt;mFnc&gt;;&lt;Centrale&gt;;&lt;Load&gt;;&lt;Act as
        /// byte&gt;;&lt;Lvl&gt;" on one line, with no extra lines.
        /// </summary>
        private void WriteFunctionSetForAudioSource(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record followed by Opt, Data[0] and Data[1]; Data needs at least two elements.
        /// </summary>
        private void WriteFunctionSetForAccessControl(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.Append(";");
            builder.Append(relationShip.Opt);
            builder.Append(";");
            builder.Append(relationShip.Data[0]);
            builder.Append(";");
            builder.Append(relationShip.Data[1]);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record, then the power value when Data is set and the action is
        /// SetPowerControlPowerRange, then Opt; the line has nine fields with the power value and
        /// eight without.
        /// </summary>
        private void WriteFunctionSetForCPConnector(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            if (relationShip.Data != null && relationShip.Act == Actions.SetPowerControlPowerRange)
            {
                builder.Append(";");
                builder.Append(relationShip.GetPower());
            }

            builder.Append(";");
            builder.Append(relationShip.Opt);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record, with the power value added only for SetSolarPanelPowerRange when Data is
        /// set; there is no Opt field.
        /// </summary>
        private void WriteFunctionSetForSolarPanel(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            if (relationShip.Data != null && relationShip.Act == Actions.SetSolarPanelPowerRange)
            {
                builder.Append(";");
                builder.Append(relationShip.GetPower());
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Same as the solar panel writer, keyed on SetSmartBatteryPowerRange.
        /// </summary>
        private void WriteFunctionSetForSmartBattery(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            if (relationShip.Data != null && relationShip.Act == Actions.SetSmartBatteryPowerRange)
            {
                builder.Append(";");
                builder.Append(relationShip.GetPower());
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Common record followed by Opt.
        /// </summary>
        private void WriteFunctionSetForVentilation(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.Append(";");
            builder.Append(relationShip.Opt);
            builder.AppendLine();
        }

        /// <summary>
        /// Same shape as the ventilation writer: common record and Opt.
        /// </summary>
        private void WriteFunctionSetForVentilationEngine(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.Append(";");
            builder.Append(relationShip.Opt);
            builder.AppendLine();
        }

        /// <summary>
        /// Track and source selection actions write the record up to Act and then the target
        /// address in place of Lvl. Other actions write Lvl and Opt, and On, Off or OnOff add a
        /// snapshot record whatever the input, since this writer receives no input source.
        /// </summary>
        private void WriteFunctionSetForAudioZone(TTFncSet relationShip, StringBuilder builder)
        {
            if (relationShip.Act == Actions.SetAudioTrackViaSource || relationShip.Act == Actions.SelectSrcForATrackAndPlaylist || relationShip.Act == Actions.SelectTrackInASourcePlayList || relationShip.Act == Actions.SelectATrackViaSource || relationShip.Act == Actions.Radio12)
            {
                var temporaryAddress = relationShip.GetTargetAdres();
                builder.Append("-");
                builder.Append(";");
                builder.Append(relationShip.NbtType);
                builder.Append(";");
                builder.Append(relationShip.mFnc);
                builder.Append(";");
                builder.Append(relationShip.Centrale);
                builder.Append(";");
                builder.Append(relationShip.Load);
                builder.Append(";");
                builder.Append((byte)relationShip.Act);
                // If GetTargetAdres returns null the line ends right after Act.
                if (temporaryAddress != null)
                {
                    builder.Append(";");
                    builder.Append(temporaryAddress.CentralUnit);
                    builder.Append(";");
                    builder.Append(temporaryAddress.mFnc);
                    builder.Append(";");
                    builder.Append(temporaryAddress.mNr);
                }

                builder.AppendLine();
            }
            else
            {
                builder.Append("-");
                builder.Append(";");
                builder.Append(relationShip.NbtType);
                builder.Append(";");
                builder.Append(relationShip.mFnc);
                builder.Append(";");
                builder.Append(relationShip.Centrale);
                builder.Append(";");
                builder.Append(relationShip.Load);
                builder.Append(";");
                builder.Append((byte)relationShip.Act);
                builder.Append(";");
                builder.Append(relationShip.Lvl);
                builder.Append(";");
                builder.Append(relationShip.Opt);
                builder.AppendLine();
                if (relationShip.Act == Actions.On || relationShip.Act == Actions.Off || relationShip.Act == Actions.OnOff)
                {
                    builder.Append("-");
                    builder.Append(";");
                    builder.Append("s");
                    builder.Append(";");
                    builder.Append(relationShip.mFnc);
                    builder.Append(";");
                    builder.Append(relationShip.Centrale);
                    builder.Append(";");
                    builder.Append(relationShip.Load);
                    builder.Append(";");
                    builder.Append((byte)Actions.Snapshot);
                    builder.Append(";");
                    builder.Append(relationShip.Lvl);
                    builder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Common record; a "c;f;&lt;fade in&gt;;&lt;fade out&gt;" line when the action's attribute
        /// has FadeInFadeOut; and a "-;s" snapshot record with the Snapshot action and the same Lvl
        /// when the input is Bistable and the action is On, Off or OnOff.
        /// </summary>
        private void WriteFunctionSetForDimmer(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            // GetEnumAttribute looks up the action's attribute in the Dimmer context and falls
            // back to the lambda's Empty attribute; DimmerController actions are looked up under
            // Dimmer as well.
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Dimmer, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.FadeInFadeOut))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("f");
                builder.Append(";");
                builder.Append((byte)relationShip.GetFadeIn());
                builder.Append(";");
                builder.Append((byte)relationShip.GetFadeOut());
                builder.AppendLine();
            }

            // Only a bistable input gets a snapshot record from this writer.
            if (inputSource != InputSource.Bistable)
            {
                return;
            }

            if (relationShip.Act != Actions.On && relationShip.Act != Actions.Off && relationShip.Act != Actions.OnOff)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append("s");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForGuiTable(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// After Act the value depends on the action: the target address for temperature and
        /// humidity display actions, each Data byte for the slide-show action, Lvl otherwise.
        /// Flagged actions then get "c;ls", "c;la", "c;s" (Opt) and "c;p" (Opt) lines; a bistable
        /// On, Off or OnOff adds a snapshot record that repeats only the two address-list lines.
        /// </summary>
        private void WriteFunctionSetForDisplay(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            if (relationShip.Act == Actions.ShowTempertureFunction || relationShip.Act == Actions.ShowHumidityFunction)
            {
                TTAdres adres = relationShip.GetTargetAdres();
                builder.Append(";");
                builder.Append(adres.CentralUnit);
                builder.Append(";");
                builder.Append(adres.mFnc);
                builder.Append(";");
                builder.Append(adres.mNr);
            }
            else if (relationShip.Act == Actions.SetDisplaySlideShowFunctionSets)
            {
                // One field per Data byte, so the field count follows the length of Data.
                foreach (byte byteValue in relationShip.Data)
                {
                    builder.Append(";");
                    builder.Append(byteValue);
                }
            }
            else
            {
                builder.Append(";");
                builder.Append(relationShip.Lvl);
            }

            builder.AppendLine();
            // The four flag tests look up the action in the Display context; "ls" and "la" both
            // list GetAddresList as triplets, and both lines appear when both flags are set.
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.LIST))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("ls");
                foreach (TTAdres temporaryAdress in relationShip.GetAddresList())
                {
                    builder.Append(";");
                    builder.Append(temporaryAdress.CentralUnit);
                    builder.Append(";");
                    builder.Append(temporaryAdress.mFnc);
                    builder.Append(";");
                    builder.Append(temporaryAdress.mNr);
                }

                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.LISTADRESSED))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("la");
                foreach (TTAdres temporaryAdress in relationShip.GetAddresList())
                {
                    builder.Append(";");
                    builder.Append(temporaryAdress.CentralUnit);
                    builder.Append(";");
                    builder.Append(temporaryAdress.mFnc);
                    builder.Append(";");
                    builder.Append(temporaryAdress.mNr);
                }

                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.TimeOut))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("s");
                builder.Append(";");
                builder.Append(relationShip.Opt);
                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.DIMMING))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("p");
                builder.Append(";");
                builder.Append(relationShip.Opt);
                builder.AppendLine();
            }

            if (inputSource != InputSource.Bistable)
            {
                return;
            }

            if (relationShip.Act != Actions.Off && relationShip.Act != Actions.On && relationShip.Act != Actions.OnOff)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append("s");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            // Only the two address-list lines follow the snapshot record; timeout and dimming
            // lines are not repeated.
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.LIST))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("ls");
                foreach (TTAdres temporaryAdress in relationShip.GetAddresList())
                {
                    builder.Append(";");
                    builder.Append(temporaryAdress.CentralUnit);
                    builder.Append(";");
                    builder.Append(temporaryAdress.mFnc);
                    builder.Append(";");
                    builder.Append(temporaryAdress.mNr);
                }

                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.LISTADRESSED))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("la");
                foreach (TTAdres temporaryAdress in relationShip.GetAddresList())
                {
                    builder.Append(";");
                    builder.Append(temporaryAdress.CentralUnit);
                    builder.Append(";");
                    builder.Append(temporaryAdress.mFnc);
                    builder.Append(";");
                    builder.Append(temporaryAdress.mNr);
                }

                builder.AppendLine();
            }
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForFlag(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record, plus a "-;s" snapshot record for a bistable input with On, Off or OnOff.
        /// </summary>
        private void WriteFunctionSetForLocalMood(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            if (inputSource != InputSource.Bistable)
            {
                return;
            }

            if (relationShip.Act != Actions.On && relationShip.Act != Actions.Off && relationShip.Act != Actions.OnOff)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append("s");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Same output as the local mood writer: common record and the bistable snapshot record.
        /// </summary>
        private void WriteFunctionSetForStep(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            if (inputSource != InputSource.Bistable)
            {
                return;
            }

            if (relationShip.Act != Actions.On && relationShip.Act != Actions.Off && relationShip.Act != Actions.OnOff)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append("s");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForGeneralMood(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForTimedLocalMood(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record; for OnOff from a digital or bistable input, a snapshot record whose tag
        /// is "open1" when NbtType is "close1", "y" when it is "x", and "s" otherwise.
        /// </summary>
        private void WriteFunctionSetForMotion(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            if (relationShip.Act != Actions.OnOff)
            {
                return;
            }

            if (inputSource != InputSource.Digital && inputSource != InputSource.Bistable)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType == "close1" ? "open1" : (relationShip.NbtType == "x" ? "y" : "s"));
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record; "c;m;&lt;Opt&gt;" when the action has MOTORINST; "c;o" with every
        /// OppositLvl element when OppositLvl is set; and for On, Off or OnOff a snapshot record
        /// with the fixed level 254 in place of Lvl, whatever the input source.
        /// </summary>
        private void WriteFunctionSetForMotor(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Motor, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.MOTORINST))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("m");
                builder.Append(";");
                builder.Append(relationShip.Opt);
                builder.AppendLine();
            }

            if (relationShip.OppositLvl != null)
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("o");
                // Every element is written, so an OppositLvl of three values adds three fields to
                // the line.
                for (int i = 0; i < relationShip.OppositLvl.Length; i++)
                {
                    builder.Append(";");
                    builder.Append(relationShip.OppositLvl[i]);
                }

                builder.AppendLine();
            }

            if (relationShip.Act != Actions.On && relationShip.Act != Actions.Off && relationShip.Act != Actions.OnOff)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append("s");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append((byte)254);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForTimed(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForMessage(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForAlarm(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForService(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record followed by Opt.
        /// </summary>
        private void WriteFunctionSetForEmail(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.Append(";");
            builder.Append(relationShip.Opt);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record; for OnOff from a bistable input, a snapshot record tagged "s" when
        /// NbtType is "k" and "y" otherwise. Only OnOff qualifies here, not On or Off.
        /// </summary>
        private void WriteFunctionSetForTransparentFunction(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            if (inputSource != InputSource.Bistable)
            {
                return;
            }

            if (relationShip.Act != Actions.OnOff)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType == "k" ? "s" : "y");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForAlarmMenu(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record, then "c;s;&lt;Opt&gt;" for TimeOut, "c;m;&lt;Data[0]&gt;" for HoldTime
        /// and "c;t;&lt;target address&gt;" for SELECTFUNCTION actions, each flag looked up in the
        /// PresetMenu context.
        /// </summary>
        private void WriteFunctionSetForPresetMenu(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.PresetMenu, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.TimeOut))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("s");
                builder.Append(";");
                builder.Append(relationShip.Opt);
                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.PresetMenu, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.HoldTime))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("m");
                builder.Append(";");
                // HoldTime actions need Data with at least one element.
                builder.Append(relationShip.Data[0]);
                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.PresetMenu, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.SELECTFUNCTION))
            {
                var temporaryAdress = relationShip.GetTargetAdres();
                builder.Append("c");
                builder.Append(";");
                builder.Append("t");
                builder.Append(";");
                builder.Append(temporaryAdress.CentralUnit);
                builder.Append(";");
                builder.Append(temporaryAdress.mFnc);
                builder.Append(";");
                builder.Append(temporaryAdress.mNr);
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForRelay(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForSharedOutput(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForFanExhaust(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForFanCeiling(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record, with the lux value formatted by ProsoftClass.floatFormatter after Lvl for
        /// SetCLCLuxValue when Data is set. For OnOff from a digital or bistable input a snapshot
        /// record follows, tagged "y" when NbtType is "x" and "s" otherwise.
        /// </summary>
        private void WriteFunctionSetForConstantLightingControl(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            if (relationShip.Data != null && relationShip.Act == Actions.SetCLCLuxValue)
            {
                builder.Append(";");
                builder.Append(relationShip.GetLuxValue().ToString(ProsoftClass.floatFormatter));
            }

            builder.AppendLine();
            if (relationShip.Act != Actions.OnOff)
            {
                return;
            }

            if (inputSource != InputSource.Digital && inputSource != InputSource.Bistable)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType == "x" ? "y" : "s");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForBuzzer(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForProcess(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForIfThenElse(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForClockTable(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record, then the target address after Lvl when Data is set; when OppositLvl is
        /// set, a "c;o" line with the address from GetOppositAdres rather than the raw levels. This
        /// is the line the TTRegime overload suppresses by clearing OppositLvl.
        /// </summary>
        private void WriteFunctionSetForRegime(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            if (relationShip.Data != null)
            {
                TTAdres temporaryAdress = relationShip.GetTargetAdres();
                builder.Append(";");
                builder.Append(temporaryAdress.CentralUnit);
                builder.Append(";");
                builder.Append(temporaryAdress.mFnc);
                builder.Append(";");
                builder.Append(temporaryAdress.mNr);
            }

            builder.AppendLine();
            if (relationShip.OppositLvl != null)
            {
                TTAdres opposit = relationShip.GetOppositAdres();
                builder.Append("c");
                builder.Append(";");
                builder.Append("o");
                builder.Append(";");
                builder.Append(opposit.CentralUnit);
                builder.Append(";");
                builder.Append(opposit.mFnc);
                builder.Append(";");
                builder.Append(opposit.mNr);
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForRegimeGroup(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record, with three Data bytes after Lvl for SetColor and ShowColorFunction, so
        /// Data needs at least three elements for those; a fade line when flagged in the
        /// RgbController context, for both RGB codes; and the bistable snapshot record for On, Off
        /// or OnOff.
        /// </summary>
        private void WriteFunctionSetForRgb(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            if (relationShip.Act == Actions.SetColor || relationShip.Act == Actions.ShowColorFunction)
            {
                builder.Append(";");
                builder.Append(relationShip.Data[0]);
                builder.Append(";");
                builder.Append(relationShip.Data[1]);
                builder.Append(";");
                builder.Append(relationShip.Data[2]);
            }

            builder.AppendLine();
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.RgbController, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.FadeInFadeOut))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("f");
                builder.Append(";");
                builder.Append((byte)relationShip.GetFadeIn());
                builder.Append(";");
                builder.Append((byte)relationShip.GetFadeOut());
                builder.AppendLine();
            }

            if (inputSource != InputSource.Bistable)
            {
                return;
            }

            if (relationShip.Act != Actions.On && relationShip.Act != Actions.Off && relationShip.Act != Actions.OnOff)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append("s");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes a sensor record: the function field is mFnc only for Presetmenusense or an action
        /// byte of 251, and the literal "17" otherwise. SetCLCLuxValue with Data adds
        /// GetTemperature formatted by ProsoftClass.floatFormatter; TimeOut actions add
        /// "c;s;&lt;Opt&gt;"; a set OppositLvl adds "c;o" with its first element.
        /// </summary>
        private void WriteFunctionSetForSensor(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            if (relationShip.Act == Actions.Presetmenusense || (byte)relationShip.Act == 251)
            {
                builder.Append(relationShip.mFnc);
            }
            else
            {
                builder.Append("17");
            }

            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            if (relationShip.Data != null && relationShip.Act == Actions.SetCLCLuxValue)
            {
                builder.Append(";");
                builder.Append(relationShip.GetTemperature().ToString(ProsoftClass.floatFormatter));
            }

            builder.AppendLine();
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Sensor, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.TimeOut))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("s");
                builder.Append(";");
                builder.Append(relationShip.Opt);
                builder.AppendLine();
            }

            if (relationShip.OppositLvl != null)
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("o");
                builder.Append(";");
                // Only element 0 is written, so OppositLvl must not be empty when it is set.
                builder.Append(relationShip.OppositLvl[0]);
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Common record only.
        /// </summary>
        private void WriteFunctionSetForChart(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Common record, then up to three lines looked up in the TunableWhiteController context
        /// for both tunable white codes: "c;f" fade times, "c;d" with the target address when the
        /// set is marked for the daylight curve, and "c;c" with the temperature colour when
        /// enabled; then the bistable snapshot record for On, Off or OnOff.
        /// </summary>
        private void WriteFunctionSetForTunableWhite(TTFncSet relationShip, StringBuilder builder, InputSource inputSource)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.TunableWhiteController, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.FadeInFadeOut))
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("f");
                builder.Append(";");
                builder.Append((byte)relationShip.GetFadeIn());
                builder.Append(";");
                builder.Append((byte)relationShip.GetFadeOut());
                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.TunableWhiteController, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.DaylightSchedule) && relationShip.IsMarkedForDayLightCurve())
            {
                TTAdres adres = relationShip.GetTargetAdres();
                builder.Append("c");
                builder.Append(";");
                builder.Append("d");
                builder.Append(";");
                builder.Append(adres.CentralUnit);
                builder.Append(";");
                builder.Append(adres.mFnc);
                builder.Append(";");
                builder.Append(adres.mNr);
                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.TunableWhiteController, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.TemperatureColor) && relationShip.IsTemperatureColorEnabled())
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("c");
                builder.Append(";");
                builder.Append(relationShip.GetTemperatureColor());
                builder.AppendLine();
            }

            if (inputSource != InputSource.Bistable)
            {
                return;
            }

            if (relationShip.Act != Actions.On && relationShip.Act != Actions.Off && relationShip.Act != Actions.OnOff)
            {
                return;
            }

            builder.Append("-");
            builder.Append(";");
            builder.Append("s");
            builder.Append(";");
            builder.Append(relationShip.mFnc);
            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)Actions.Snapshot);
            builder.Append(";");
            builder.Append(relationShip.Lvl);
            builder.AppendLine();
        }

        /// <summary>
        /// Input-action line "-;O;&lt;Fnc&gt;;&lt;Centrale&gt;;&lt;Load&gt;;1", built from the
        /// motion detector itself rather than from a function set.
        /// </summary>
        private void WriteInputAction(TTMotionDetector motion, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append("O");
            builder.Append(";");
            builder.Append(motion.Fnc);
            builder.Append(";");
            builder.Append(motion.Centrale);
            builder.Append(";");
            builder.Append(motion.Load);
            builder.Append(";");
            builder.Append("1");
            builder.AppendLine();
        }

        /// <summary>
        /// Same line for a transparent function, but ending in 2.
        /// </summary>
        private void WriteInputAction(TTTransFnc transparentFunction, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append("O");
            builder.Append(";");
            builder.Append(transparentFunction.Fnc);
            builder.Append(";");
            builder.Append(transparentFunction.Centrale);
            builder.Append(";");
            builder.Append(transparentFunction.Load);
            builder.Append(";");
            builder.Append("2");
            builder.AppendLine();
        }

        /// <summary>
        /// Same line for a CLC function, ending in 1 like the motion detector's.
        /// </summary>
        private void WriteInputAction(TTCLCFunction clcFunction, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append("O");
            builder.Append(";");
            builder.Append(clcFunction.Fnc);
            builder.Append(";");
            builder.Append(clcFunction.Centrale);
            builder.Append(";");
            builder.Append(clcFunction.Load);
            builder.Append(";");
            builder.Append("1");
            builder.AppendLine();
        }

        /// <summary>
        /// Writes a binding's fields into builder without the "-;b;" prefix and without a line end,
        /// and its extra data into configurationBuilder as lines without the leading "c;". The
        /// local and general mood writers use it to pack several bindings into one "z" record and
        /// one configuration line.
        /// </summary>
        public void AppendFunctionSetForBindingOutput(TTFncSet relationShip, StringBuilder builder, StringBuilder configurationBuilder)
        {
            // Sensor bindings always write the literal "17" as the function field.
            if (relationShip.mFnc == (byte)Functions.Sensor)
            {
                builder.Append("17");
            }
            else
            {
                builder.Append(relationShip.mFnc);
            }

            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            // Value part by action: RGB values for SetColor on an RGB function, the target address
            // for chain selection or the two track actions, lux or temperature for SetCLCLuxValue,
            // power for the three power-range actions on their own function, and Lvl;Opt
            // otherwise. A power-range action on another function falls to Lvl;Opt.
            if (relationShip.Act == Actions.SetColor && (relationShip.mFnc == (byte)Functions.Rgb || relationShip.mFnc == (byte)Functions.RgbController))
            {
                builder.Append(relationShip.GetRgbColor().R);
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().G);
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().B);
            }
            else if (relationShip.Act == Actions.SelectAddressForChain)
            {
                var adress = relationShip.GetTargetAdres();
                builder.Append(adress.CentralUnit);
                builder.Append(";");
                builder.Append(adress.mFnc);
                builder.Append(";");
                builder.Append(adress.mNr);
            }
            else if (relationShip.Act == Actions.Radio12 || relationShip.Act == Actions.SelectATrackViaSource)
            {
                // This track branch exists only in the append form; the line-writing form below
                // sends these actions to Lvl;Opt.
                var trackAdress = relationShip.GetTargetAdres();
                builder.Append(trackAdress.CentralUnit);
                builder.Append(";");
                builder.Append(trackAdress.mFnc);
                builder.Append(";");
                builder.Append(trackAdress.mNr);
            }
            else if (relationShip.Act == Actions.SetCLCLuxValue && relationShip.mFnc == (byte)Functions.CLC)
            {
                builder.Append(relationShip.GetLuxValue().ToString(ProsoftClass.floatFormatter));
            }
            else if (relationShip.Act == Actions.SetCLCLuxValue)
            {
                builder.Append(relationShip.GetTemperature().ToString(ProsoftClass.floatFormatter));
            }
            else if (relationShip.Act == Actions.SetSolarPanelPowerRange && relationShip.mFnc == (byte)Functions.SolarPanel)
            {
                builder.Append(relationShip.GetPower());
            }
            else if (relationShip.Act == Actions.SetPowerControlPowerRange && relationShip.mFnc == (byte)Functions.PowerControl)
            {
                builder.Append(relationShip.GetPower());
            }
            else if (relationShip.Act == Actions.SetSmartBatteryPowerRange && relationShip.mFnc == (byte)Functions.SmartBattery)
            {
                builder.Append(relationShip.GetPower());
            }
            else
            {
                builder.Append(relationShip.Lvl);
                builder.Append(";");
                builder.Append(relationShip.Opt);
            }

            // Configuration entries: "d;<address>" for a daylight-curve set, "c;<colour>" for an
            // enabled temperature colour, and for displays "ls" or "la" address lists. Each ends
            // with a line break, which the callers trim from the last entry only.
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.TunableWhiteController, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.DaylightSchedule) && relationShip.IsMarkedForDayLightCurve())
            {
                TTAdres adres = relationShip.GetTargetAdres();
                configurationBuilder.Append("d");
                configurationBuilder.Append(";");
                configurationBuilder.Append(adres.CentralUnit);
                configurationBuilder.Append(";");
                configurationBuilder.Append(adres.mFnc);
                configurationBuilder.Append(";");
                configurationBuilder.Append(adres.mNr);
                configurationBuilder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.TunableWhiteController, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.TemperatureColor) && relationShip.IsTemperatureColorEnabled())
            {
                configurationBuilder.Append("c");
                configurationBuilder.Append(";");
                configurationBuilder.Append(relationShip.GetTemperatureColor());
                configurationBuilder.AppendLine();
            }

            if (relationShip.mFnc == (byte)Functions.Display)
            {
                if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.LIST))
                {
                    configurationBuilder.Append("ls");
                    foreach (TTAdres temporaryAdress in relationShip.GetAddresList())
                    {
                        configurationBuilder.Append(";");
                        configurationBuilder.Append(temporaryAdress.CentralUnit);
                        configurationBuilder.Append(";");
                        configurationBuilder.Append(temporaryAdress.mFnc);
                        configurationBuilder.Append(";");
                        configurationBuilder.Append(temporaryAdress.mNr);
                    }

                    configurationBuilder.AppendLine();
                }

                if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.LISTADRESSED))
                {
                    configurationBuilder.Append("la");
                    foreach (TTAdres temporaryAdress in relationShip.GetAddresList())
                    {
                        configurationBuilder.Append(";");
                        configurationBuilder.Append(temporaryAdress.CentralUnit);
                        configurationBuilder.Append(";");
                        configurationBuilder.Append(temporaryAdress.mFnc);
                        configurationBuilder.Append(";");
                        configurationBuilder.Append(temporaryAdress.mNr);
                    }

                    configurationBuilder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Writes a binding as its own "-;b;..." line with the same fields as the append form, then
        /// "c;d", "c;c", "c;ls" and "c;la" lines where they apply. The tag is the literal "b";
        /// NbtType is not read.
        /// </summary>
        public void WriteFunctionSetForBindingOutput(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append("b");
            builder.Append(";");
            if (relationShip.mFnc == (byte)Functions.Sensor)
            {
                // As in the append form, a sensor binding's function field is "17".
                builder.Append("17");
            }
            else
            {
                builder.Append(relationShip.mFnc);
            }

            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Act);
            builder.Append(";");
            // An RGB light or an RGB group writes R, G and B for SetColor.
            if (relationShip.Act == Actions.SetColor && (relationShip.mFnc == (byte)Functions.Rgb || relationShip.mFnc == (byte)Functions.RgbController))
            {
                builder.Append(relationShip.GetRgbColor().R);
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().G);
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().B);
            }
            else if (relationShip.Act == Actions.SelectAddressForChain)
            {
                relationShip.GetTargetAdres();
                builder.Append(relationShip.GetTargetAdres().CentralUnit);
                builder.Append(";");
                builder.Append(relationShip.GetTargetAdres().mFnc);
                builder.Append(";");
                builder.Append(relationShip.GetTargetAdres().mNr);
            }
            else if (relationShip.Act == Actions.SetCLCLuxValue && relationShip.mFnc == (byte)Functions.CLC)
            {
                builder.Append(relationShip.GetLuxValue().ToString(ProsoftClass.floatFormatter));
            }
            else if (relationShip.Act == Actions.SetCLCLuxValue)
            {
                // Any function other than CLC with SetCLCLuxValue writes GetTemperature instead of
                // the lux value.
                builder.Append(relationShip.GetTemperature().ToString(ProsoftClass.floatFormatter));
            }
            else if (relationShip.Act == Actions.SetSolarPanelPowerRange && relationShip.mFnc == (byte)Functions.SolarPanel)
            {
                builder.Append(relationShip.GetPower());
            }
            else if (relationShip.Act == Actions.SetPowerControlPowerRange && relationShip.mFnc == (byte)Functions.PowerControl)
            {
                builder.Append(relationShip.GetPower());
            }
            else if (relationShip.Act == Actions.SetSmartBatteryPowerRange && relationShip.mFnc == (byte)Functions.SmartBattery)
            {
                builder.Append(relationShip.GetPower());
            }
            else
            {
                builder.Append(relationShip.Lvl);
                builder.Append(";");
                builder.Append(relationShip.Opt);
            }

            builder.AppendLine();
            // The colour flags are looked up in the TunableWhiteController context whatever the
            // binding's own function is.
            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.TunableWhiteController, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.DaylightSchedule) && relationShip.IsMarkedForDayLightCurve())
            {
                TTAdres adres = relationShip.GetTargetAdres();
                builder.Append("c");
                builder.Append(";");
                builder.Append("d");
                builder.Append(";");
                builder.Append(adres.CentralUnit);
                builder.Append(";");
                builder.Append(adres.mFnc);
                builder.Append(";");
                builder.Append(adres.mNr);
                builder.AppendLine();
            }

            if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.TunableWhiteController, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.TemperatureColor) && relationShip.IsTemperatureColorEnabled())
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("c");
                builder.Append(";");
                builder.Append(relationShip.GetTemperatureColor());
                builder.AppendLine();
            }

            if (relationShip.mFnc == (byte)Functions.Display)
            {
                // Address lists are written only for display bindings.
                if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.LIST))
                {
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("ls");
                    foreach (TTAdres temporaryAdress in relationShip.GetAddresList())
                    {
                        builder.Append(";");
                        builder.Append(temporaryAdress.CentralUnit);
                        builder.Append(";");
                        builder.Append(temporaryAdress.mFnc);
                        builder.Append(";");
                        builder.Append(temporaryAdress.mNr);
                    }

                    builder.AppendLine();
                }

                if (EnumEx.GetEnumAttribute(relationShip.Act, Functions.Display, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.LISTADRESSED))
                {
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("la");
                    foreach (TTAdres temporaryAdress in relationShip.GetAddresList())
                    {
                        builder.Append(";");
                        builder.Append(temporaryAdress.CentralUnit);
                        builder.Append(";");
                        builder.Append(temporaryAdress.mFnc);
                        builder.Append(";");
                        builder.Append(temporaryAdress.mNr);
                    }

                    builder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Writes one condition line:
        /// "-;&lt;NbtType&gt;;&lt;function&gt;;&lt;Centrale&gt;;&lt;Load&gt;;&lt;Condition&gt;;&lt;ConditionOperator&gt;;&lt;marker&gt;;&lt;value&gt;",
        /// with a trailing sensor type for sensor thresholds. The marker is "f" before each value
        /// formatted by ProsoftClass.floatFormatter, "c" before an RGB triple, "a" before an
        /// address, and "s" or "b" before the other values.
        /// </summary>
        private void WriteFunctionSetForCondition(TTFncSet relationShip, StringBuilder builder)
        {
            builder.Append("-");
            builder.Append(";");
            builder.Append(relationShip.NbtType);
            builder.Append(";");
            // For sensors the function field is mFnc only under IsDimvalueLarger; every other
            // sensor condition writes the literal "17".
            if (relationShip.mFnc == (byte)Functions.Sensor)
            {
                if (relationShip.Condition == ConditionPropertie.IsDimvalueLarger)
                {
                    builder.Append(relationShip.mFnc);
                }
                else
                {
                    builder.Append("17");
                }
            }
            else
            {
                builder.Append(relationShip.mFnc);
            }

            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Condition);
            builder.Append(";");
            builder.Append((byte)relationShip.ConditionOperator);
            builder.Append(";");
            // Thresholds choose their value from function and SensorType: PowerControl writes
            // "s;<power>" for smaller and "b;<Lvl>" for larger; type 50 writes "b;<air
            // quality>;50"; light, temperature and analog input write "f"; humidity, VOC and the
            // three ampere types write "s"; other types write "f" with the analog value. A
            // temperature threshold ends "f;<temperature>;<type>".
            if (relationShip.Condition == ConditionPropertie.IsDimvalueLarger || relationShip.Condition == ConditionPropertie.IsDimvalueSmaller)
            {
                if (relationShip.mFnc == (byte)Functions.PowerControl)
                {
                    if (relationShip.Condition == ConditionPropertie.IsDimvalueSmaller)
                    {
                        builder.Append("s");
                        builder.Append(";");
                        builder.Append(relationShip.GetPower());
                    }
                    else
                    {
                        builder.Append("b");
                        builder.Append(";");
                        builder.Append(relationShip.Lvl);
                    }
                }
                else if (relationShip.SensorType == 50)
                {
                    builder.Append("b");
                    builder.Append(";");
                    builder.Append(relationShip.GetAirqualityValue());
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.Light)
                {
                    builder.Append("f");
                    builder.Append(";");
                    builder.Append(relationShip.GetLuxValue().ToString(ProsoftClass.floatFormatter));
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.Temperature)
                {
                    builder.Append("f");
                    builder.Append(";");
                    builder.Append(relationShip.GetTemperature().ToString(ProsoftClass.floatFormatter));
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.Analoginput)
                {
                    builder.Append("f");
                    builder.Append(";");
                    builder.Append(relationShip.GetAnalogValue().ToString(ProsoftClass.floatFormatter));
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.Humidity)
                {
                    builder.Append("s");
                    builder.Append(";");
                    builder.Append(relationShip.GetHumidity());
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.VOClevel)
                {
                    builder.Append("s");
                    builder.Append(";");
                    builder.Append(relationShip.GetVoc());
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.Ampere || relationShip.SensorType == SensorTypes.Ampere65mA || relationShip.SensorType == SensorTypes.Ampere20A)
                {
                    builder.Append("s");
                    builder.Append(";");
                    builder.Append(relationShip.GetAmpere());
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else
                {
                    builder.Append("f");
                    builder.Append(";");
                    builder.Append(relationShip.GetAnalogValue().ToString(ProsoftClass.floatFormatter));
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
            }
            else if (relationShip.Condition == ConditionPropertie.GetCurrentRgbColor)
            {
                // Other conditions: the current RGB colour as "c;R;G;B", the colour temperature as
                // "s;<value>", the closest scene as "a;<address>", and "b;<Lvl>" for every
                // remaining condition.
                builder.Append("c");
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().R);
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().G);
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().B);
            }
            else if (relationShip.Condition == ConditionPropertie.GetTempColor)
            {
                builder.Append("s");
                builder.Append(";");
                builder.Append(relationShip.GetTemperatureColor());
            }
            else if (relationShip.Condition == ConditionPropertie.GetClosestSceneAddress)
            {
                builder.Append("a");
                builder.Append(";");
                builder.Append(relationShip.GetTargetAdres().CentralUnit);
                builder.Append(";");
                builder.Append(relationShip.GetTargetAdres().mFnc);
                builder.Append(";");
                builder.Append(relationShip.GetTargetAdres().mNr);
            }
            else
            {
                builder.Append("b");
                builder.Append(";");
                builder.Append(relationShip.Lvl);
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the same condition fields as the line writer but without "-;&lt;NbtType&gt;;" and
        /// without a line end, for the combined motion detector "z" line. It has fewer branches: no
        /// PowerControl, sensor type 50, ampere or closest-scene cases.
        /// </summary>
        private void AppendFunctionSetCondition(TTFncSet relationShip, StringBuilder builder)
        {
            if (relationShip.mFnc == (byte)Functions.Sensor)
            {
                if (relationShip.Condition == ConditionPropertie.IsDimvalueLarger)
                {
                    builder.Append(relationShip.mFnc);
                }
                else
                {
                    builder.Append("17");
                }
            }
            else
            {
                builder.Append(relationShip.mFnc);
            }

            builder.Append(";");
            builder.Append(relationShip.Centrale);
            builder.Append(";");
            builder.Append(relationShip.Load);
            builder.Append(";");
            builder.Append((byte)relationShip.Condition);
            builder.Append(";");
            builder.Append((byte)relationShip.ConditionOperator);
            builder.Append(";");
            if (relationShip.Condition == ConditionPropertie.IsDimvalueLarger || relationShip.Condition == ConditionPropertie.IsDimvalueSmaller)
            {
                // Thresholds: light, temperature, analog input and sensor types 24, 23, 9 and 21
                // write "f" with a formatted value; humidity and VOC write "s"; any other sensor
                // type adds nothing after the separator that follows the operator.
                if (relationShip.SensorType == SensorTypes.Light)
                {
                    builder.Append("f");
                    builder.Append(";");
                    builder.Append(relationShip.GetLuxValue().ToString(ProsoftClass.floatFormatter));
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.Temperature)
                {
                    builder.Append("f");
                    builder.Append(";");
                    builder.Append(relationShip.GetTemperature().ToString(ProsoftClass.floatFormatter));
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.Analoginput)
                {
                    builder.Append("f");
                    builder.Append(";");
                    builder.Append(relationShip.GetAnalogValue().ToString(ProsoftClass.floatFormatter));
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == 24 || relationShip.SensorType == 23 || relationShip.SensorType == 9 || relationShip.SensorType == 21)
                {
                    builder.Append("f");
                    builder.Append(";");
                    builder.Append(relationShip.GetAnalogValue().ToString(ProsoftClass.floatFormatter));
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.Humidity)
                {
                    builder.Append("s");
                    builder.Append(";");
                    builder.Append(relationShip.GetHumidity());
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
                else if (relationShip.SensorType == SensorTypes.VOClevel)
                {
                    builder.Append("s");
                    builder.Append(";");
                    builder.Append(relationShip.GetVoc());
                    builder.Append(";");
                    builder.Append(relationShip.SensorType);
                }
            }
            else if (relationShip.Condition == ConditionPropertie.GetCurrentRgbColor)
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().R);
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().G);
                builder.Append(";");
                builder.Append(relationShip.GetRgbColor().B);
            }
            else if (relationShip.Condition == ConditionPropertie.GetTempColor)
            {
                builder.Append("s");
                builder.Append(";");
                builder.Append(relationShip.GetTemperatureColor());
            }
            else
            {
                // Every condition not handled above writes "b;<Lvl>".
                builder.Append("b");
                builder.Append(";");
                builder.Append(relationShip.Lvl);
            }
        }
    }
}
