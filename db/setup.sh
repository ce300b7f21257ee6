#!/bin/sh
# Starts the PostgreSQL cluster, makes the lorvazo role and database (App.config's connection
# string) and loads db/lorvazo.sql. Run as root.
set -e
cd "$(dirname "$0")"
pg_ctlcluster "$(ls /etc/postgresql | sort -n | tail -1)" main start 2>/dev/null || true
su postgres -c "psql -q -c \"DO \\\$\\\$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname='lorvazo') THEN CREATE ROLE lorvazo LOGIN PASSWORD 'lorvazo'; END IF; END\\\$\\\$\""
su postgres -c "psql -qtAc \"SELECT 1 FROM pg_database WHERE datname='lorvazo'\"" | grep -q 1 || su postgres -c "createdb -O lorvazo lorvazo"
PGPASSWORD=lorvazo psql -q -h localhost -U lorvazo -d lorvazo -v ON_ERROR_STOP=1 -f lorvazo.sql
