/*
 * Declares enumerations only, with no logic; no member has an explicit value, so each takes its
 * declaration index from zero, and inserting or reordering members changes the numbers of all
 * later ones.
 */
namespace ProcedureLib;

public enum DISPLAY
{
    D20MM,
    D10MM,
    D4MM
}

/// <summary>
/// None and All follow the ten single-lead members, so their values are 10 and 11.
/// </summary>
public enum LEAD_E
{
    RA,
    LA,
    LL,
    V1,
    V2,
    V3,
    V4,
    V5,
    V6,
    RL,
    None,
    All
}

/// <summary>
/// Default is the first member, so it is the value an uninitialized field of this type holds.
/// </summary>
public enum OPT_2_27_1_101_13_E
{
    Default,
    Amplitude0,
    DoublePulse150,
    DoublePulse250
}

public enum OPT_2_47_4_102_E
{
    Default,
    S2Off,
    DCOffset_300,
    DCOffset_Neg300
}

public enum RUN_2_25_E
{
    R4_101,
    R4_102_3_2,
    R4_102_4,
    R4_103,
    R4_105_2,
    R4_106_2,
    R4_107_1_1_1A,
    R4_107_1_1_1B,
    R4_107_1_1_1C,
    R4_107_1_1_1D,
    R4_107_1_1_1E,
    R4_107_1_1_2,
    R4_107_2,
    R4_108_3_2,
    R4_108_3_2_b,
    R4_109A,
    R4_109B
}

/// <summary>
/// The _TEST members sit right after their base entries, which shifts every later member's value by
/// one per entry.
/// </summary>
public enum RUN_2_27_E
{
    R201_7_9_2_9_101b_4,
    R201_7_9_2_9_101b_5,
    R201_7_9_2_9_101b_6,
    R1_101_1,
    R1_101_1_TEST,
    R1_101_2,
    R1_101_2_TEST,
    R1_101_3,
    R1_101_3_TEST,
    R1_101_5,
    R1_101_6A,
    R1_101_6B,
    R1_101_7,
    R1_101_8A1,
    R1_101_8A2,
    R1_101_8B,
    R1_101_9,
    R1_101_11,
    R1_101_12,
    R1_101_13,
    R1_101_13A,
    R1_101_14,
    R1_101_15L,
    R1_101_15U,
    R1_101_15A,
    R1_101_15N,
    R1_101_15S,
    R1_101_16,
    R1_101_16_TEST,
    R1_101_16_AR,
    R1_101_17
}

public enum RUN_2_47_E
{
    R4_4_101,
    R4_4_101_D,
    R4_4_102,
    R4_4_104,
    R4_4_104_Gain_stability,
    R4_4_107,
    R4_4_108A,
    R4_4_108B,
    R4_4_108C,
    R4_4_109A,
    R4_4_109B,
    R4_4_112
}
