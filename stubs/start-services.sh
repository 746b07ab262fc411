#!/usr/bin/env bash
# Installs (when missing) and starts the servers the tests and the example need, on 127.0.0.1:
# MariaDB in sql_mode=ORACLE, standing in for the ISoR Oracle database (database isor, user isor, the schema loaded),
# and OpenSSH's sshd on port 2222 as the DMS SFTP drop (user dmsupload, directory /home/dmsupload/upload,
# host key /etc/ssh/ssh_host_ed25519_key, which the DMS_SFTP_HostKeyFile setting names).
# Running it again does no harm.
set -euo pipefail
cd "$(dirname "$0")/.."
if [ ! -x /usr/sbin/mariadbd ] || [ ! -x /usr/sbin/sshd ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server openssh-server >/dev/null
fi

if ! mariadb-admin ping >/dev/null 2>&1; then
	mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
	nohup mariadbd --user=mysql --bind-address=127.0.0.1 --port=3306 --sql-mode=ORACLE >/tmp/mariadb.log 2>&1 &
	for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "SET GLOBAL sql_mode='ORACLE'; CREATE DATABASE IF NOT EXISTS isor;
	CREATE USER IF NOT EXISTS 'isor'@'%' IDENTIFIED BY 'isor'; GRANT ALL ON isor.* TO 'isor'@'%';"
mariadb isor < src/Database/schema.sql

id dmsupload >/dev/null 2>&1 || useradd -m dmsupload
echo 'dmsupload:dmsupload' | chpasswd
mkdir -p /home/dmsupload/upload && chown dmsupload /home/dmsupload/upload
if ! pgrep -f 'sshd -p 2222' >/dev/null; then
	mkdir -p /run/sshd && ssh-keygen -A >/dev/null
	/usr/sbin/sshd -p 2222 -o ListenAddress=127.0.0.1 -o PasswordAuthentication=yes -o HostKey=/etc/ssh/ssh_host_ed25519_key
fi
