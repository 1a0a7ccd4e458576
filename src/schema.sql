-- The tables of schema "current" that the department screen reads and writes.
create schema if not exists current;

-- coalesce under the name that the screen's queries use.
create or replace function current.isnull(anyelement, anyelement) returns anyelement
    language sql immutable as 'select coalesce($1, $2)';

create table if not exists current.dmdonvicha (
    madvcha text primary key,
    tendvcha text,
    stt_hrm text
);

create table if not exists current.dmkhocp (
    khocp text primary key,
    diengiai text,
    khoaduoc integer
);

-- Units; departments have loaidv = 1. Flags hold the text '0' or '1'; xoa = 1 marks a retired one.
create table if not exists current.dmdonvi (
    madv text primary key,
    tendv text,
    diachi text,
    dienthoai text,
    khoaduoc integer,
    loaidv integer,
    dieutri text,
    vietngan text,
    cc text,
    khocp text,
    khuvucdacbiet text,
    stt_hrm text,
    madvcha text,
    ma_medisoft text,
    dichvu text,
    dvyc text,
    ma_khoa_cv2348 text,
    khoakb text,
    manv_truongkhoa text,
    xoa integer
);

create table if not exists current.dmnhanvien (
    manv text primary key,
    holot text,
    ten text,
    madv text references current.dmdonvi (madv)
);

create table if not exists current.nhatky (
    taikhoan text,
    ngaygio timestamp,
    tenmay text,
    tacvu text,
    hoadon text,
    module text,
    noidung text
);
