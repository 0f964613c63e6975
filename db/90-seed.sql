-- What the program cannot start without: the administrator, its rights, the company row,
-- the administrator options and the printing switches.

-- Administrator "admin", password "admin" in the form ALTENIXLicense.Encrypt sends it
-- (Base64 of SHA-256 of the UTF-8 bytes); ID 1 makes it the administrator.
INSERT INTO Users_tb (ID, UserName, Password, Unpost, ReadOnly, Post, ChkCkecked, ShowCostPrice, ModfiyCashAcc)
VALUES (1, 'admin', encode(sha256(convert_to('admin', 'UTF8')), 'base64'), true, false, true, true, true, true);
SELECT setval(pg_get_serial_sequence('users_tb', 'id'), 1);

-- Every menu right for the administrator.
INSERT INTO MenuPermission_tb
SELECT * FROM jsonb_populate_record(NULL::MenuPermission_tb,
    (SELECT jsonb_object_agg(column_name, true) FROM information_schema.columns
     WHERE table_schema = 'public' AND table_name = 'menupermission_tb' AND data_type = 'boolean')
    || '{"username": "admin"}');

-- Every document right for the administrator.
SELECT UpdateEmptyCmdSecre('admin');

-- The company row (settings at their defaults; the name is set in the program).
INSERT INTO Owner_tb (ID, CoNameArb, CoNameEn) VALUES (1, 'الشركة', 'Company');
SELECT setval(pg_get_serial_sequence('owner_tb', 'id'), 1);

-- The company's financial year (the new-file wizard's update_co_name), read by every posting's date check: this year;
-- its banner colour black, as add_co_name starts it.
INSERT INTO CoName_tb (CoName, StartDate, EndDate, color) VALUES ('الشركة', date_trunc('year', now())::date, (date_trunc('year', now()) + interval '1 year - 1 day')::date, -16777216);

-- Administrator options and printing switches (Access reports, no FastReport templates).
INSERT INTO AdminOption_tb DEFAULT VALUES;
INSERT INTO FastReportRpt_tb DEFAULT VALUES;

-- Rows read without a check by every grid print (get_print_option) and the category pickers (get_key_name).
INSERT INTO PrintOption_tb DEFAULT VALUES;
INSERT INTO KeyName_tb DEFAULT VALUES;

-- The lists a new company starts with, in their plainest form: item origins and tax types (the
-- vouchers give a new line the first of each), and the currencies, each named in full for amounts in
-- words: the general currency (the default, rate 1) and one foreign currency at its rate to it.
INSERT INTO ItemOrigin_tb VALUES (1, 'محلي'), (2, 'مستورد');
INSERT INTO TaxType_tb VALUES (1, 'خاضع للضريبة', false), (2, 'خاضع بنسبة صفرية', true);
INSERT INTO Currency_tb (CurrencyCode, IsCurrencyNameFeminine, EnglishCurrencyName, EnglishPluralCurrencyName,
    EnglishCurrencyPartName, EnglishPluralCurrencyPartName, Arabic1CurrencyName, Arabic2CurrencyName,
    Arabic310CurrencyName, Arabic1199CurrencyName, Arabic1CurrencyPartName, Arabic2CurrencyPartName,
    Arabic310CurrencyPartName, Arabic1199CurrencyPartName, PartPrecision, IsCurrencyPartNameFeminine, CurrenctEq, IsDefault)
VALUES ('SAR', false, 'Riyal', 'Riyals', 'Halala', 'Halalas', 'ريال', 'ريالان', 'ريالات', 'ريالاً',
        'هللة', 'هللتان', 'هللات', 'هللة', 2, true, 1, true),
       ('USD', false, 'US Dollar', 'US Dollars', 'Cent', 'Cents', 'دولار أمريكي', 'دولاران أمريكيان', 'دولارات أمريكية',
        'دولاراً أمريكياً', 'سنت', 'سنتان', 'سنتات', 'سنتاً', 2, false, 3.75, false);
