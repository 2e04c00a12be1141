-- Stand-in for the lab's DB2 receipt database (library SLDBLIB), on PostgreSQL.
-- Only the tables and columns that frmMain_BIZ's SQL names.
create schema sldblib;
create schema damo;

-- DB2's VARCHAR_FORMAT, through to_char
create function varchar_format(timestamptz, text) returns text
    as $$ select to_char($1, $2) $$ language sql;
-- stands in for the column decryption: base64-decodes the value; the key is not used
create function damo.scpdecb64(text, text) returns text
    as $$ select convert_from(decode($2, 'base64'), 'UTF8') $$ language sql;
-- GC01MP's receipt number: DB2 compares it with a number as a number, so the receipt "00123"
-- equals the Numeric binding 123 (which reaches PostgreSQL as '123')
create domain jsno as char(5);
create function jsno_eq(jsno, jsno) returns boolean
    as $$ select ltrim($1, '0') = ltrim($2, '0') $$ language sql immutable;
create operator = (leftarg = jsno, rightarg = jsno, function = jsno_eq);

create table sldblib.gc01mp (
    c01jsdt char(8), c01jsno jsno, c01gscd varchar(5), c01bscd varchar(6),
    c01cucd varchar(10), c01sano varchar(10), c01stcd varchar(5),
    c01dfyn char(1), c01redt char(8), c01tyno varchar(2),
    c01indt char(8), c01intm char(6), c01inur varchar(10),
    c01udat char(8), c01utim char(6), c01usab varchar(10));
create table sldblib.ga02dp (
    a02gcod varchar(4), a02mcod varchar(10),
    a02rst1 varchar(40), a02rst2 varchar(40), a02rst3 varchar(40), a02rst4 varchar(80));
create table sldblib.accusl10 (accucd varchar(10), acsnam varchar(60));
create table sldblib.gb01mp (
    b01jsdt char(8), b01jsno char(5), b01ptnm varchar(40), b01chno varchar(60),
    b01jn01 varchar(6), b01jn02 varchar(7), b01sexx char(1), b01agee varchar(3), b01bscd varchar(6));
create table sldblib.aksawp (akcomp char(1), aksano varchar(10), aksanm varchar(40));
create table sldblib.gc26mp (
    c26jjno varchar(13), c26jsdt char(8), c26jsno char(5), c26gscd varchar(5), c26yyyy char(4),
    c26gsfn char(1), c26bscd varchar(6), c26cdat char(8), c26ctim char(6), c26csab varchar(10),
    c26fil1 char(1), c26idat char(8), c26itim char(6), c26isab varchar(10));
create table sldblib.gc29mp (
    c29jjno varchar(13), c29seqq numeric(3), c29text varchar(150),
    c29idat char(8), c29itim char(6), c29isab varchar(10),
    c29udat char(8), c29utim char(6), c29usab varchar(10));
