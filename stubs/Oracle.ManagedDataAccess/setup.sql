-- Stand-in for Oracle.ManagedDataAccess (Oracle's client): the PostgreSQL side of the bridge
-- to Npgsql/PostgreSQL, applied by stubs/postgres/start.sh (safe to apply again).
-- The stand-in rewrites Oracle's sysdate to localtimestamp(0); the functions and the operator
-- here give PostgreSQL what the given SQL does with it (trunc(sysdate), sysdate-31), and the
-- schema switch of Db.SetSchema. They live in schema oracompat, which holds no tables and
-- stands on every search_path the stand-in sets ("$user", public or the schema chosen).

create schema if not exists oracompat;

-- trunc(sysdate): the day, time cut off
create or replace function oracompat.trunc(t timestamp) returns timestamp
  language sql immutable as 'select date_trunc(''day'', t)';

-- sysdate-31, trunc(sysdate)-180: minus whole days
create or replace function oracompat.minus_days(t timestamp, days integer) returns timestamp
  language sql immutable as 'select t - days * interval ''1 day''';

do $$
begin
  if not exists (select 1 from pg_operator
                 where oprname = '-' and oprnamespace = 'oracompat'::regnamespace
                   and oprleft = 'timestamp'::regtype and oprright = 'integer'::regtype) then
    create operator oracompat.- (leftarg = timestamp, rightarg = integer, function = oracompat.minus_days);
  end if;
end $$;

-- Db.SetSchema (ALTER SESSION SET CURRENT_SCHEMA): the schema, then the helpers. The stand-in
-- has checked the name already; like Oracle, a schema that does not exist is an error.
create or replace function oracompat.set_current_schema(name text) returns text
  language plpgsql as $$
begin
  if not exists (select 1 from pg_namespace where nspname = name) then
    raise exception 'schema "%" does not exist', name;
  end if;
  return set_config('search_path', quote_ident(name) || ', oracompat', false);
end $$;

-- convert(field,'US7ASCII') of Filter.UpperField: the text without its diacritics, through the
-- unaccent extension (trusted, so the database's owner may create it)
create extension if not exists unaccent schema oracompat;

create or replace function oracompat.convert(t text, charset text) returns text
  language sql stable as 'select oracompat.unaccent(t)';
