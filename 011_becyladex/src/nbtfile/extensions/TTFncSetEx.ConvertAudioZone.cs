/*
 * Translates one old-release function set aimed at an audio zone into the current TTFncSet form.
 * The new action, level and last argument are chosen from the old Act code and from the view being
 * converted for. The single method first branches on the view, then walks a long chain of Act
 * comparisons in which the first match returns a newly built TTFncSet. Actions that address a
 * particular audio source look up the TTAudioZone in the DoipTable by the old record's Centrale,
 * mFnc and Load, pick one of its available sources by a fixed index, and make that source the
 * target. Advanced_Menu results also get an opposite level or a cleared opposite address, and any
 * unmatched case ends in UnSupportedRelationShipException.
 */
using System;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.old.enumerations;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.exceptions;

namespace be.cyladex.nbtfile.extensions
{
    public static partial class TTFncSetEx
    {

        /// <summary>
        /// Private extension on old.TTFncSet, so only members of TTFncSetEx can call it. It reads
        /// readerFncSet's Act, Lvl, Centrale, mFnc, Load, Condition and, in one case, Data.
        /// sourceDevice is used only to build the exception, and doip is consulted only where a
        /// source or zone address is needed. Each successful path returns a newly created or cloned
        /// object; nothing here assigns to readerFncSet.
        /// </summary>
        private static TTFncSet ConvertAudioZone(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            // General_Function and Complete_Menu share one mapping table, and within it only the
            // old ON code behaves differently between the two. Any Act not matched in this block
            // reaches the throw at the end of the block, not the one at the end of the method.
            if (views == Views.General_Function || views == Views.Complete_Menu)
            {
                // Conditions compare the integer Act against casts of ActionsOldReleases members
                // and a few bare literals, strictly in order, so if two conditions ever held for
                // the same value the earlier branch would take it.
                if (readerFncSet.Act == (int)ActionsOldReleases.RECALL)
                {
                    // RECALL becomes RECALL_PREV with level 0 and last argument 0, addressed to
                    // the old record's own address.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.RECALL_PREV, 0, 0);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.ON)
                {
                    // For ON, Complete_Menu gets no relationship at all, while General_Function
                    // falls through to the RECALL_PREV result below.
                    if (views == Views.Complete_Menu)
                    {
                        // Clone hands the caller its own copy of the shared Empty instance, so
                        // later edits to the returned set do not reach TTFncSet.Empty.
                        return TTFncSet.Empty.Clone();
                    }

                    // In the other shared view, the old ON code maps to RECALL_PREV with level
                    // 255, as in Advanced_Menu.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.RECALL_PREV, 255, 0);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.OFF)
                {
                    // OFF and MAKE_OFF both become ZONECONFIG_SET with last argument 1. They
                    // differ only in the level: 112 here, 113 for MAKE_OFF.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.ZONECONFIG_SET, 112, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MAKE_OFF)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.ZONECONFIG_SET, 113, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_ON_LVL)
                {
                    // The old level is carried over unchanged, so an old record with Lvl 40 yields
                    // VOL_SET at level 40.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_SET, readerFncSet.Lvl, 0);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD)
                {
                    // The five MASTER_VOL_FOWARD codes and the three AUDIO_HDM codes all become
                    // VOL_CHANGE with level 254 and last argument 1. The eight branches differ
                    // only in the source index used as target: 0 for MASTER_VOL_FOWARD up to 4 for
                    // MASTER_VOL_FOWARD5, then 5, 6 and 7 for AUDIO_HDM_ON, AUDIO_HDM_SR and
                    // AUDIO_HDM_GP1.
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    // The zone is looked up by the old record's Centrale, mFnc and Load rather
                    // than through GetTTAdres, and the chosen source's address becomes the target.
                    // The zone must expose at least index plus one sources. With only two sources,
                    // for example, MASTER_VOL_FOWARD3 asks for index 2, which has no entry.
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres( readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[0].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD2)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[1].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD3)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[2].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD4)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[3].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD5)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[4].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_HDM_ON)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    // AUDIO_HDM_ON continues the volume run at index 5, so it needs a zone with
                    // six or more sources.
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[5].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_HDM_SR)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[6].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_HDM_GP1)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[7].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_ON)
                {
                    // The eight codes from AUDIO_ON to AUDIO_GP1 become MEDIA_CTRL with level 254
                    // and last argument 1. Each targets one source of the zone: AUDIO_ON 0,
                    // AUDIO_NEXT 1, AUDIO_RDS 2, AUDIO_CD 3, AUDIO_MP3 4, AUDIO_RADIO 5, AUDIO_SR
                    // 6, AUDIO_GP1 7.
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[0].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[1].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_RDS)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[2].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_CD)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[3].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_MP3)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[4].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_RADIO)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[5].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_SR)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[6].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_GP1)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    // Index 7 is the highest used anywhere in this method, so a zone with eight or
                    // more sources can serve every source-based code.
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[7].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_PREV)
                {
                    // The AUDIO_NEXT_ codes become SRC_CHANGE with level 254. They again use
                    // indexes 0 to 7, in the order PREV, NEXT, RDS, CD, MP3, RADIO, SR, GP1.
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[0].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_NEXT)
                {
                    // AUDIO_NEXT_NEXT is the one SRC_CHANGE mapping in this block built with 1 as
                    // its last argument; the other seven pass 0.
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[1].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_RDS)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[2].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_CD)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[3].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_MP3)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[4].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_RADIO)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[5].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_SR)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[6].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_GP1)
                {
                    // This is the last branch in the block that consults doip. The remaining
                    // mappings are built from constants and the old address alone.
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[7].ToTTAdres());
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.SEL_AUDIO_MODE_SET)
                {
                    // The two source-mode codes become SELECTED_SOURCE with last argument 1, at
                    // level 110 for SEL_AUDIO_MODE_SET and 111 for MAIN_SOURCE_MODE_SET.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.SELECTED_SOURCE, 110, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MAIN_SOURCE_MODE_SET)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.SELECTED_SOURCE, 111, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_DEFAULT)
                {

                    // EQ_DEFAULT does not join the other EQ codes under AUDIO_MODE. It maps to
                    // SOUND_ENHANCEMENT at level 131 with last argument 0.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.SOUND_ENHANCEMENT, 131, 0);
                }
                else if (readerFncSet.Act == 78)
                {
                    // The bare code 78 is tested before the named EQ codes and maps to AUDIO_MODE
                    // level 9.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 9, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_NORMAL)
                {
                    // EQ_NORMAL through EQ_CD map to AUDIO_MODE levels 0 to 8: NORMAL 0, BASS 1,
                    // VOCAL 2, LIVE 3, DOLBY_SURROUND 4, SSM 5, DSP 6, RDS 7, CD 8. All use last
                    // argument 1.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 0, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_BASS)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 1, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_VOCAL)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 2, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_LIVE)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 3, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_DOLBY_SURROUND)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 4, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_SSM)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 5, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_DSP)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 6, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_RDS)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 7, 1);
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_CD)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 8, 1);
                }
                else if (readerFncSet.Act == 51)
                {
                    // The bare code 51 becomes DATA_REFRESH with level 254 and last argument 0.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.DATA_REFRESH, 254, 0);
                }
                else if (readerFncSet.Act == 18)
                {
                    // Codes 18 to 27 become BASS with level Act minus 17, so 18 gives 1, 22 gives
                    // 5 and 27 gives 10. The last argument is 0 throughout.
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 1, 0);
                }
                else if (readerFncSet.Act == 19)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 2, 0);
                }
                else if (readerFncSet.Act == 20)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 3, 0);
                }
                else if (readerFncSet.Act == 21)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 4, 0);
                }
                else if (readerFncSet.Act == 22)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 5, 0);
                }
                else if (readerFncSet.Act == 23)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 6, 0);
                }
                else if (readerFncSet.Act == 24)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 7, 0);
                }
                else if (readerFncSet.Act == 25)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 8, 0);
                }
                else if (readerFncSet.Act == 26)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 9, 0);
                }
                else if (readerFncSet.Act == 27)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.BASS, 10, 0);
                }
                // Reached for any Act in General_Function or Complete_Menu that matched none of
                // the branches above. The exception carries the old record, the source device and
                // the view, and its message names the view and the numeric Act.
                throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to audio zone  with view " + views.ToString() + " for action " + readerFncSet.Act);
            }
            else if (views == Views.Advanced_Menu)
            {
                // Advanced_Menu repeats most of the shared mapping but also sets an opposite side
                // on each result. Actions without a source target get OppositLvl; those with one
                // get SetOppositAddres(TTAdresses.None). This view adds ZONE_STATUS_GLOBAL but has
                // no branch for 51 or for 18 to 27, so those codes reach the final throw.
                if (readerFncSet.Act == (int)ActionsOldReleases.RECALL)
                {
                    // Here ON is not split by view: it always yields RECALL_PREV, never an empty
                    // set.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.RECALL_PREV, 0, 0);
                    // RECALL and ON get a one-byte opposite level of 0. Every other OppositLvl in
                    // this block is the single byte 0xfe, which equals 254.
                    rc.OppositLvl = new byte[]{0};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.ON)
                {
                    // Same action and level as the General_Function ON result, plus the opposite
                    // level.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.RECALL_PREV, 255, 0);
                    rc.OppositLvl = new byte[]{0};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.OFF)
                {
                    // Same ZONECONFIG_SET levels as the shared block: 112 for OFF, 113 for
                    // MAKE_OFF.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.ZONECONFIG_SET, 112, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MAKE_OFF)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.ZONECONFIG_SET, 113, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_ON_LVL)
                {
                    // The old level is passed through unchanged, as in the shared block.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_SET, readerFncSet.Lvl, 0);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD)
                {
                    // Each source-targeting branch in this view builds the same action, level,
                    // last argument and source index as its counterpart in the shared block.
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[0].ToTTAdres());
                    // Here the opposite side is cleared through the address instead of being given
                    // a level. OppositLvl is left as the constructor set it.
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD2)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[1].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD3)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[2].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD4)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[3].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MASTER_VOL_FOWARD5)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[4].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_HDM_ON)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[5].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_HDM_SR)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[6].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_HDM_GP1)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.VOL_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[7].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_ON)
                {
                    // The MEDIA_CTRL indexes 0 to 7 follow the same order as in the shared block.
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[0].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[1].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_RDS)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[2].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_CD)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[3].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_MP3)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[4].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_RADIO)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[5].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_SR)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[6].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_GP1)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.MEDIA_CTRL, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[7].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_PREV)
                {
                    // The SRC_CHANGE indexes and last arguments match the shared block, including
                    // last argument 1 for AUDIO_NEXT_NEXT only.
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[0].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_NEXT)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 1);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[1].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_RDS)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[2].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_CD)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[3].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_MP3)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[4].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_RADIO)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[5].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_SR)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[6].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.AUDIO_NEXT_GP1)
                {
                    var o = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SRC_CHANGE, 254, 0);
                    o.SetTargetAddres( doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load), true).GetAvailableSources()[7].ToTTAdres());
                    o.SetOppositAddres(TTAdresses.None);
                    return o;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.SEL_AUDIO_MODE_SET)
                {
                    // The SELECTED_SOURCE levels 110 and 111 match the shared block, with the 0xfe
                    // opposite level added.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SELECTED_SOURCE, 110, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.MAIN_SOURCE_MODE_SET)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SELECTED_SOURCE, 111, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_DEFAULT)
                {
                    // EQ_DEFAULT keeps SOUND_ENHANCEMENT at level 131, as in the shared block.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.SOUND_ENHANCEMENT, 131, 0);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == 78)
                {
                    // The AUDIO_MODE levels here are laid out differently from the shared block.
                    // Code 78 gets 0 instead of 9, and EQ_NORMAL through EQ_CD get 1 to 9 instead
                    // of 0 to 8. For example, EQ_BASS yields level 1 under General_Function but
                    // level 2 under Advanced_Menu.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 0, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_NORMAL)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 1, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_BASS)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 2, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_VOCAL)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 3, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_LIVE)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 4, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_DOLBY_SURROUND)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 5, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_SSM)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 6, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_DSP)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 7, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_RDS)
                {
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 8, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.EQ_CD)
                {
                    // EQ_CD takes the top level of this run, 9.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.AUDIO_MODE, 9, 1);
                    rc.OppositLvl = new byte[]{0xfe};
                    return rc;
                }
                else if (readerFncSet.Act == (int)ActionsOldReleases.ZONE_STATUS_GLOBAL)
                {
                    // Data[0] is placed first in the lookup address, the position other lookups
                    // fill with Centrale. The next two bytes are read as a 16-bit bus value
                    // through BitConverter, which follows the machine's byte order. On a
                    // little-endian machine, Data {3, 0x10, 0x02} gives bus 0x0210, which is 528.
                    // Data must hold at least three bytes for this read.
                    var bus = BitConverter.ToInt16(readerFncSet.Data, 1);
                    // The middle part of the address is fixed at 31 instead of mFnc, so the zone
                    // is chosen by the data bytes rather than by the old record's own fields. With
                    // the bytes above, the lookup is for (3, 31, 528).
                    var cen = doip.GetDevice<TTAudioZone>(new TTAdres(readerFncSet.Data[0], 31, bus), true);
                    // ZONE_STATUS_SET keeps the old level unchanged and uses last argument 0.
                    var rc = new TTFncSet(readerFncSet.GetTTAdres(), Actions.ZONE_STATUS_SET, readerFncSet.Lvl, 0);
                    rc.OppositLvl = new byte[] { 0xfe };
                    // The target here is the found zone's own Address, not one of its sources.
                    rc.SetTargetAddres(cen.Address);
                    return rc;
                }
            }
            else if (views == Views.Basic_Menu)
            {
                // Basic_Menu converts only RECALL. Any other Act here falls through to the final
                // throw.
                if (readerFncSet.Act == (int)ActionsOldReleases.RECALL)
                {
                    // Built with the address-only constructor plus an initializer, so the action
                    // is whatever that constructor sets. The level is forced to 0 and the
                    // condition to Variable_0. The old Condition number is cast straight to
                    // ConditionalOperator, so its numeric value carries over unchanged as the
                    // operator.
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Lvl = 0, Condition = ConditionPropertie.Variable_0, ConditionOperator = (ConditionalOperator)readerFncSet.Condition };
                }
            }
            // Reached for views other than the four handled above, for Advanced_Menu codes without
            // a branch, and for Basic_Menu codes other than RECALL.
            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to to audio zone  with view " + views.ToString() + " for action " + readerFncSet.Act);

        }
    }
}
