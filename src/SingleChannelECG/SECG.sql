-- SECG.mdb, the database that general.db_location() names: the tables and columns the program
-- reads and writes, with the plainest seed rows. Off Windows the build makes SECG.mdb from this
-- file with sqlite3, and stubs/odbc serves it under the Access driver's name.

CREATE TABLE testing_header (testing_header_code varchar(50), testing_header_name varchar(100), language_code varchar(10), sequence int);

CREATE TABLE testing_master (aid int, language_code varchar(10), testing_header_code varchar(50), testing_name varchar(200),
    pass_criterion text, testing_sequence text, windows_form_type_aid int, timer_second int, sequence int, PRIMARY KEY (aid, language_code));

CREATE TABLE testing_master_procudure_step (testing_master_aid int, procudure_step int, count_downtimer_second int,
    count_downtimer_selfdefine_parameter_code varchar(50), count_downtimer_second_sound_warning int, if_count_up_timer int,
    if_forced_exit int, next_to_which_procudure_step int, exit_condition_secg_function_parameter_code varchar(50),
    exit_condition_operator_sign varchar(10), exit_condition_secg_right_parameter_value varchar(50));

CREATE TABLE testing_master_line_question (testing_master_aid int, language_code varchar(10), procudure_step int, sequence int,
    line_index int, question_html_object_type_code varchar(50), question_description_show_for_user text,
    question_comment_backend_user varchar(50), result_description_show_for_user text);

CREATE TABLE testing_master_line_question_sub (testing_master_aid int, language_code varchar(10), line_index int,
    line_index_sub int, disaply_content_for_user varchar(200));

CREATE TABLE testing_master_line_question_subsub_secgvalue (aid integer PRIMARY KEY, testing_master_aid int, line_index int,
    line_index_sub int, secg_function_parameter_code varchar(50), secg_function_parameter_value varchar(100), if_set_html_blink int,
    if_set_to_operator int, right1_object_current_value varchar(50), operator_sign varchar(10), right2_object_current_value varchar(50));

CREATE TABLE secg_function_parameter_code_language (secg_function_parameter_code varchar(50), language_code varchar(10),
    secg_function_parameter_name_text varchar(100), secg_function_parameter_unit_text varchar(20));

CREATE TABLE testing_auto_pacing_default_mater (testing_master_aid int, ecg_parameter_master_rowindex int, arrary_index int, is_selected int);

CREATE TABLE testing_auto_pacing_lead_setting (testing_master_aid int, LEAD_E varchar(50));

CREATE TABLE ProcedureFromInitial (aid int, store_value varchar(50), description_this varchar(100), PRIMARY KEY (aid));
INSERT INTO ProcedureFromInitial VALUES (1, 'Y', 'For Initail value for chk_show_RunResultForm');

-- In trial only the first procedure of a standard (by sequence) opens without its licence.
-- Form type 1 runs the steps below; the others run the code of their aid (1, 2, 3, 4, 167), type 3
-- after auto-cycle pacing with the aid's preset choices and leads. Only types 1 and 3 show the
-- questions of step 0, so procedure 1, which takes the page's T wave and pacing, is of type 3.
INSERT INTO testing_header VALUES ('YY1079-2008', 'YY1079-2008', 'en-US', 1);
INSERT INTO testing_header VALUES ('IEC 60601-2-27: 2011', 'IEC 60601-2-27: 2011', 'en-US', 2);

INSERT INTO testing_master VALUES (101, 'en-US', 'YY1079-2008', '4.2.1 Amplitude and heart rate',
    'The displayed amplitude and heart rate match the set values.', '1. Set the values.
2. Run.', 1, 1, 1);
INSERT INTO testing_master VALUES (102, 'en-US', 'YY1079-2008', '4.2.2 Lead selection',
    'The signal appears on the chosen lead only.', '1. Choose a lead.
2. Run.', 1, 1, 2);
INSERT INTO testing_master VALUES (167, 'en-US', 'YY1079-2008', '4.2.8.1 600 mV ramp',
    'The equipment responds as its manufacturer discloses.', '1. Run.
2. Observe the equipment, then close the window.', 2, 1, 3);
INSERT INTO testing_master VALUES (3, 'en-US', 'IEC 60601-2-27: 2011', '201.7.9.2.9.101 b) 5) Heart rate response time',
    'The response time agrees with the value the manufacturer discloses.', '1. Choose the heart rate change.
2. Run.', 2, 1, 1);
INSERT INTO testing_master VALUES (4, 'en-US', 'IEC 60601-2-27: 2011', '201.7.9.2.9.101 b) 6) Time to alarm for tachycardia',
    'The time to alarm agrees with the value the manufacturer discloses.', '1. Choose a special waveform.
2. Run.', 2, 1, 2);
INSERT INTO testing_master VALUES (1, 'en-US', 'IEC 60601-2-27: 2011', '201.12.1.101.13 Rejection of pacemaker pulses',
    'The pacemaker pulses are not counted as heart beats.', '1. Choose the T wave and the pacing amplitude.
2. Run the auto-cycle pacing, then close it: the ECG stays on LA with the chosen pacing.', 3, 1, 3);
INSERT INTO testing_master VALUES (2, 'en-US', 'IEC 60601-2-27: 2011', 'Burst test',
    'The equipment shows the special waveform.', '1. Run.', 2, 1, 4);

INSERT INTO testing_master_procudure_step VALUES (101, 1, 10, '', 3, 0, 0, 2, '', '', '');
INSERT INTO testing_master_procudure_step VALUES (101, 2, 10, '', 3, 0, 0, 0, '', '', '');
INSERT INTO testing_master_procudure_step VALUES (102, 1, 10, '', 3, 0, 0, 0, '', '', '');

-- Step 0 holds the questions of the procedure page, a question of each kind; later steps hold
-- the values the run applies.
INSERT INTO testing_master_line_question VALUES (101, 'en-US', 0, 1, 1, 'Description', 'Set the simulator as below.
', NULL, NULL);
INSERT INTO testing_master_line_question VALUES (101, 'en-US', 0, 2, 2, 'RadioButtonHorizontal', 'Amplitude: ', NULL, NULL);
INSERT INTO testing_master_line_question VALUES (101, 'en-US', 0, 3, 3, 'DropdownList', '<br/>Heart rate: ', NULL, NULL);
INSERT INTO testing_master_line_question VALUES (101, 'en-US', 0, 4, 4, 'Textbox', '<br/>QRS duration (ms): ', NULL, NULL);
INSERT INTO testing_master_line_question VALUES (101, 'en-US', 0, 5, 5, 'HiddenValue', '', NULL, NULL);
INSERT INTO testing_master_line_question VALUES (101, 'en-US', 1, 1, 11, 'ProcessingValue', '', NULL, 'Check the amplitude on the display.');
INSERT INTO testing_master_line_question VALUES (101, 'en-US', 2, 1, 12, 'ProcessingValue', '', NULL, 'Check the heart rate on the display.');
INSERT INTO testing_master_line_question VALUES (102, 'en-US', 0, 1, 1, 'RadioButtonVertical', 'Lead:<br/>', NULL, NULL);
INSERT INTO testing_master_line_question VALUES (102, 'en-US', 1, 1, 11, 'ProcessingValue', '', NULL, 'Check the signal on the chosen lead.');
INSERT INTO testing_master_line_question VALUES (1, 'en-US', 0, 1, 1, 'RadioButtonHorizontal', 'T wave: ', NULL, NULL);
INSERT INTO testing_master_line_question VALUES (1, 'en-US', 0, 2, 2, 'RadioButtonHorizontal', '<br/>Pacing amplitude: ', NULL, NULL);

INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 2, 1, '0.5 mV');
INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 2, 2, '1 mV');
INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 2, 3, '2 mV');
INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 3, 1, '60 bpm');
INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 3, 2, '120 bpm');
INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 4, 1, '');
INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 5, 1, '');
INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 11, 1, '');
INSERT INTO testing_master_line_question_sub VALUES (101, 'en-US', 12, 1, '');
INSERT INTO testing_master_line_question_sub VALUES (102, 'en-US', 1, 1, 'LA');
INSERT INTO testing_master_line_question_sub VALUES (102, 'en-US', 1, 2, 'RA');
INSERT INTO testing_master_line_question_sub VALUES (102, 'en-US', 11, 1, '');
INSERT INTO testing_master_line_question_sub VALUES (1, 'en-US', 1, 1, '0.2 mV');
INSERT INTO testing_master_line_question_sub VALUES (1, 'en-US', 1, 2, '0.5 mV');
INSERT INTO testing_master_line_question_sub VALUES (1, 'en-US', 2, 1, '2 mV');
INSERT INTO testing_master_line_question_sub VALUES (1, 'en-US', 2, 2, '700 mV');

INSERT INTO testing_master_line_question_subsub_secgvalue (testing_master_aid, line_index, line_index_sub, secg_function_parameter_code,
    secg_function_parameter_value, if_set_html_blink, if_set_to_operator, right1_object_current_value, operator_sign, right2_object_current_value) VALUES
    (101, 2, 1, 'Parameters_Amplitude', '0.5', 0, 0, '', '', ''),
    (101, 2, 2, 'Parameters_Amplitude', '1', 0, 0, '', '', ''),
    (101, 2, 3, 'Parameters_Amplitude', '2', 0, 0, '', '', ''),
    (101, 3, 1, 'Parameters_Frequency_BMP', '60', 0, 0, '', '', ''),
    (101, 3, 2, 'Parameters_Frequency_BMP', '120', 0, 0, '', '', ''),
    (101, 4, 1, 'QRS_Duration', '100', 0, 0, '', '', ''),
    (101, 5, 1, 'MAIN_OUTPUT_SELECT', 'ECG_2_27', 0, 0, '', '', ''),
    (101, 5, 1, 'SelfDefineParameter01', '10', 0, 0, '', '', ''),
    (101, 11, 1, 'Parameters_Amplitude', '1', 1, 0, '', '', ''),
    (101, 12, 1, 'Parameters_Frequency_BMP', '', 1, 1, 'Parameters_Frequency_BMP', '+', 'SelfDefineParameter01'),
    (102, 1, 1, 'LEAD_E', 'LA', 0, 0, '', '', ''),
    (102, 1, 2, 'LEAD_E', 'RA', 0, 0, '', '', ''),
    (102, 11, 1, 'LEAD_E', 'LL', 1, 0, '', '', ''),
    (1, 1, 1, 'T_wave', '0.2', 0, 0, '', '', ''),
    (1, 1, 2, 'T_wave', '0.5', 0, 0, '', '', ''),
    (1, 2, 1, 'PacingAmplitude', '2', 0, 0, '', '', ''),
    (1, 2, 2, 'PacingAmplitude', '700', 0, 0, '', '', '');

-- Auto-cycle pacing of procedure 1: its leads, and the boxes checked in each parameter row (pacing
-- amplitude 2 and 700 mV, duration 2 ms, synchronised, single pulse, overshoot 0 ms, QRS/T on).
INSERT INTO testing_auto_pacing_lead_setting VALUES (1, 'RA,LA,LL');
INSERT INTO testing_auto_pacing_default_mater VALUES (1, 0, 0, 1), (1, 0, 8, 1), (1, 1, 3, 1), (1, 2, 0, 1), (1, 3, 0, 1),
    (1, 4, 0, 1), (1, 5, 0, 1);

INSERT INTO secg_function_parameter_code_language VALUES
    ('MAIN_OUTPUT_SELECT', 'en-US', 'Output', ''),
    ('MAIN_OUTPUT_SELECT', 'zh-TW', '輸出', ''),
    ('MAIN_OUTPUT_SELECT', 'zh-CN', '输出', ''),
    ('LEAD_E', 'en-US', 'Lead', ''),
    ('LEAD_E', 'zh-TW', '導聯', ''),
    ('LEAD_E', 'zh-CN', '导联', ''),
    ('Parameters_Amplitude', 'en-US', 'Amplitude', 'mV'),
    ('Parameters_Amplitude', 'zh-TW', '振幅', 'mV'),
    ('Parameters_Amplitude', 'zh-CN', '振幅', 'mV'),
    ('Parameters_Frequency_BMP', 'en-US', 'Heart Rate', 'bpm'),
    ('Parameters_Frequency_BMP', 'zh-TW', '心率', 'bpm'),
    ('Parameters_Frequency_BMP', 'zh-CN', '心率', 'bpm'),
    ('QRS_Duration', 'en-US', 'QRS Duration', 'ms'),
    ('QRS_Duration', 'zh-TW', 'QRS 間期', 'ms'),
    ('QRS_Duration', 'zh-CN', 'QRS 间期', 'ms'),
    ('T_wave', 'en-US', 'T Wave', 'mV'),
    ('T_wave', 'zh-TW', 'T 波', 'mV'),
    ('T_wave', 'zh-CN', 'T 波', 'mV'),
    ('PacingAmplitude', 'en-US', 'Pacing Amplitude', 'mV'),
    ('PacingAmplitude', 'zh-TW', '起搏振幅', 'mV'),
    ('PacingAmplitude', 'zh-CN', '起搏振幅', 'mV'),
    ('specialwaveform', 'en-US', 'Special Waveform', ''),
    ('specialwaveform', 'zh-TW', '特殊波形', ''),
    ('specialwaveform', 'zh-CN', '特殊波形', '');
